/*
 * On enable, runs AdManager's level-fail actions for the current level and hides the
 * unlock-all-cars button once all cars are unlocked.
 */
using UnityEngine;

public class LevelFailScript : MonoBehaviour 
{
	public GameObject UnlockAllCarsBtn;
	#region MonoBehavior Callbacks
	void OnEnable()
	{
        CallAd();
		if (StorePageScript.allcarsunlocked)
			UnlockAllCarsBtn.SetActive (false);
	}
	#endregion
	void CallAd()
	{
		if (AdManager.instance)
			AdManager.instance.RunActions(AdManager.PageType.LevelFail, Levelselection.Currentlevel);
	}
}
