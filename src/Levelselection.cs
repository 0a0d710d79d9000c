/*
 * Hides itself on Awake until shown again; the shared current level starts at 1.
 */
using UnityEngine;

public class Levelselection : MonoBehaviour {
	public static Levelselection Obj;
	public static int Currentlevel = 1;

	void Awake() {
		Obj = this;
		gameObject.SetActive (false);
	}
	public void ShowLevelselectionpagenow() {
		gameObject.SetActive (true);
	}
}
