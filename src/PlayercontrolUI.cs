/*
 * Exposes itself as Obj on Awake and holds the get-out button.
 */
using UnityEngine;

public class PlayercontrolUI : MonoBehaviour {
	public static PlayercontrolUI Obj;
	public GameObject GetOutbutton;

	void Awake() {
		Obj = this;
	}
}
