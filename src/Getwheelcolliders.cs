/*
 * Holds a vehicle's wheel collider group and body collider objects.
 */
using UnityEngine;

public class Getwheelcolliders : MonoBehaviour {
	public GameObject Wheelcollidersobj, Bodycolliderobj;
}
