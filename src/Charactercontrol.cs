/*
 * Exposes itself as Obj on Awake and holds the player's body, seated flag and vehicle kind.
 */
using UnityEngine;

public class Charactercontrol : MonoBehaviour {
	public static Charactercontrol Obj;
	public static CheckVehilcestatusnow _CheckVehilceref;
	public enum Currentvehicle { car }
	public Currentvehicle _Currentvehicle;
	public bool PlayerInsidevehicle;
	public Rigidbody _Thisrigid;

	void Awake() {
		Obj = this;
	}
}
