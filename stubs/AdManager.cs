// Plain stand-in for the ad and purchase service: no ads, purchases unpaid.
using UnityEngine;

public class AdManager : MonoBehaviour {
	public static AdManager instance;
	public enum PageType { UpgradeCharacters, LevelFail }

	void Awake() {
		instance = this;
	}
	public void RunActions(PageType page, int level) {
		Debug.Log ("No ad for " + page + " at level " + level);
	}
	public void BuyItem(int item, bool flag) {
		Debug.Log ("Store item " + item + " refused: unpaid");
	}
}
