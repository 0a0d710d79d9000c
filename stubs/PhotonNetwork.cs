// Plain stand-in for the networking service: no room unless a test puts one.
using UnityEngine;

public static class PhotonNetwork {
	public static object room;

	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group, object[] data) {
		return Object.Instantiate ((GameObject)Resources.Load (prefabName), position, rotation);
	}
}
