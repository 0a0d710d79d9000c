/*
 * Keeps the save's cash and unlocked characters in PlayerPrefs, and shows the fade image for half
 * a second.
 */
using UnityEngine;

public class Menupage : MonoBehaviour {
	public static Menupage Obj;
	public static string Charactersunlocked = "Charactersunlocked";
	public GameObject Fadeimage;

	void Awake() {
		Obj = this;
		// A new save: the first of six characters unlocked.
		if (!PlayerPrefs.HasKey (Charactersunlocked))
			PlayerPrefs.SetString (Charactersunlocked, "100000");
	}
	public static int Getcash() {
		return PlayerPrefs.GetInt ("Cash");
	}
	public static bool GetAvailablecash(int price) {
		// Equal counts as enough, so 500 cash covers a 500 price.
		return Getcash () >= price;
	}
	public static void Deductcash(int price) {
		// Subtracts with no floor, so 400 cash less 500 leaves -100.
		PlayerPrefs.SetInt ("Cash", Getcash () - price);
	}
	public static void ShowFadeimage() {
		Obj.Fadeimage.SetActive (true);
		// Obj must already be awake; Hidefadeimage runs 0.5 s later through the invoke queue.
		Obj.Invoke ("Hidefadeimage", 0.5f);
	}
	void Hidefadeimage() {
		Fadeimage.SetActive (false);
	}
}
