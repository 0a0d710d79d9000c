/*
 * Sets itself as the shared instance on Awake; Changecameranow only writes a log line.
 */
using UnityEngine;

public class Camfollow : MonoBehaviour {
	public static Camfollow Obj;
	public Transform Targetobj;
	public Rigidbody _Thisrigidobj;
	public float height;
	public GameObject Followobj, Lookobj;

	void Awake() {
		Obj = this;
	}
	public void Changecameranow() {
		Debug.Log ("Camera changed");
	}
}
