/*
 * Runs a character-selection page where a static index from 1 to 6 picks the current character.
 * Checkcharacter reads the PlayerPrefs unlock string to show Buy and the price, or Play, and sets
 * the character's name. LateUpdate slides the character group toward that index. Buying deducts
 * cash through Menupage and writes '1' into the unlock string. Play and Back hide the page after a
 * delay while another page is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Characterselection : MonoBehaviour {
	public static Characterselection Obj;
	/// <summary>
	/// Static, so the choice persists across showing and hiding; kept between 1 and 6, and minus
	/// one it indexes the price, name and unlock arrays.
	/// </summary>
	public static int Charactercount = 1;
	public int[] Characterprices;
	public Image Buybtn;
	public Image Playbtn;
	public Image Prevbtn;
	public Image Nextbtn;
	public Text Costtext;
	public Text Cashtext;
	public Text Characternametext;
	public GameObject Allcharactergrp;
	public GameObject unlockallcharactersbutton;
	public string[] Charactersnames;
	private Vector3 pos;
	private Color col;

	void Awake() {
		Obj = this;
		Hidepage ();
	}

	// Use this for initialization
	void Start () {

	}
	public void ShowCharacterpagenow() {
		this.gameObject.SetActive(true);
		Allcharactergrp.SetActive (true);
		Checkcharacter ();
		CheckCash ();
        if (AdManager.instance)
            AdManager.instance.RunActions(AdManager.PageType.UpgradeCharacters, Levelselection.Currentlevel);
	}
	public void Hidepage() {
		this.gameObject.SetActive(false);
		Allcharactergrp.SetActive (false);
	}
	public void Nextclicked() {
		if (Charactercount < 6)
			Charactercount++;
		Checkcharacter ();
	}
	public void Prevclicked() {
		if (Charactercount > 1)
			Charactercount--;
		Checkcharacter ();
	}
	public void Buybuttonclicked() {
		if (Menupage.GetAvailablecash (Characterprices [Charactercount - 1])) {
			Menupage.Deductcash (Characterprices [Charactercount - 1]);
			// Each character has one position in the stored string, and '1' marks it unlocked;
			// buying character 3 sets position 2.
			char[] curstr = PlayerPrefs.GetString (Menupage.Charactersunlocked).ToCharArray ();
			curstr [Charactercount - 1] = '1';
			PlayerPrefs.SetString (Menupage.Charactersunlocked, new string (curstr));
			Checkcharacter ();
			CheckCash ();
		} else {
			Debug.Log ("Load inapp");
			if (AdManager.instance)
				AdManager.instance.BuyItem(8, true);
		}
	}
	void LateUpdate() {
		pos = Allcharactergrp.transform.position;
		// Characters sit 10 units apart, so character 3 targets x = -20. The Lerp covers
		// 5*deltaTime of the remaining distance each frame, easing in.
		pos.x = (Charactercount - 1) * -10;
		Allcharactergrp.transform.position = Vector3.Lerp (Allcharactergrp.transform.position, pos,5*Time.deltaTime);
	}
	public void Checkcharacter() {
		Buybtn.enabled = false;
		Playbtn.enabled = false;
		Buybtn.GetComponent<Button> ().enabled = false;
		Playbtn.GetComponent<Button> ().enabled = false;
		char[] curstr = PlayerPrefs.GetString (Menupage.Charactersunlocked).ToCharArray ();

		if (curstr [Charactercount - 1] == '1') {
			Playbtn.enabled = true;
			Costtext.text = string.Empty;
			Playbtn.GetComponent<Button> ().enabled = true;
		} else {
			Buybtn.enabled = true;
			Buybtn.GetComponent<Button> ().enabled = true;
			Costtext.text = Characterprices [Charactercount-1].ToString();
		}
		Characternametext.text = Charactersnames [Charactercount - 1];
		// Both arrows are reset to full opacity, then the arrow at an end of the range is dimmed
		// to half.
		col = Prevbtn.color;
		col.a = 1;
		Prevbtn.color = col;
		Nextbtn.color = col;
		if (Charactercount == 1) {
			col.a = 0.5f;
			Prevbtn.color = col;
		}
		if (Charactercount == 6) {
			col.a = 0.5f;
			Nextbtn.color = col;
		}

	}
	public void Playbuttonclicked(){
		// Both switches wait 0.5 s, letting the fade image cover the swap.
		Invoke ("Hidepage", 0.5f);
		Upgradepage.Obj.Invoke ("ShowUpgradepagenow", 0.5f);
		Menupage.ShowFadeimage ();
	}
	public void Backbuttonclicked() {
		Invoke ("Hidepage", 0.5f);
		Levelselection.Obj.Invoke ("ShowLevelselectionpagenow", 0.5f);
		Menupage.ShowFadeimage ();
	}
	public void CheckCash() {
		Cashtext.text = Menupage.Getcash ().ToString ();
	}
}
