/*
 * Holds a vehicle's seat, camera targets, camera height and car controller.
 */
using UnityEngine;

public class CheckVehilcestatusnow : MonoBehaviour {
	public GameObject Playerpos, Followobj, Campos, Lookobject;
	public RCC_CarControllerV3 _RccController;
	public float CameraHeightvalue;
}
