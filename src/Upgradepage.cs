/*
 * Hides itself on Awake until ShowUpgradepagenow activates it again.
 */
using UnityEngine;

public class Upgradepage : MonoBehaviour {
	public static Upgradepage Obj;

	void Awake() {
		Obj = this;
		gameObject.SetActive (false);
	}
	public void ShowUpgradepagenow() {
		gameObject.SetActive (true);
	}
}
