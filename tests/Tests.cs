/*
 * Runs xunit tests against the example scene. The constructor captures console output, resets
 * several shared statics, reloads the scene and opens the character page. Each test then steps
 * frames and matches substrings of the report or the log. Static fields outlive a test within one
 * process, which is why the constructor sets them again.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test plays a new game in the example's scene.
public class Tests {
	/// <summary>
	/// Console output, holding the Debug.Log lines, such as the ad and store messages, that the
	/// tests look for.
	/// </summary>
	readonly StringWriter log = new ();

	public Tests() {
		Console.SetOut (log);
		Characterselection.Charactercount = 1;
		PhotonNetwork.room = null;
		StorePageScript.allcarsunlocked = false;
		Example.Load ();
		Example.Step ("Characterpage ShowCharacterpagenow");
	}

	[Fact]
	public void Browsing_stops_at_the_ends_and_eases_the_group_to_the_character() {
		// On the first character, Prev leaves the left arrow at alpha 0.5.
		Assert.Contains ("Play True; arrows alpha 0.5 1", Example.Step ("Characterpage Prevclicked"));
		Assert.Contains ("Blaze, cost 500, cash 0; Buy True, Play False; arrows alpha 1 1; group x -9.95", Example.Step ("Characterpage Nextclicked"));
		Characterselection.Charactercount = 6;
		Assert.Contains ("arrows alpha 1 0.5", Example.Step ("Characterpage Nextclicked"));
	}

	[Theory]
	[InlineData (500, "cost , cash 0; Buy False, Play True", "110000")]
	[InlineData (499, "cost 500, cash 0; Buy True", "100000")]
	public void Buying_takes_the_price_or_offers_the_store_which_refuses(int cash, string shown, string unlocked) {
		PlayerPrefs.SetInt ("Cash", cash);
		Example.Step ("Characterpage Nextclicked");
		Assert.Contains (shown, Example.Step ("Characterpage Buybuttonclicked"));
		Assert.Equal (unlocked, PlayerPrefs.GetString (Menupage.Charactersunlocked));
		// The refused store line is expected only when cash falls short of the 500 price.
		Assert.Equal (cash < 500, log.ToString ().Contains ("Load inapp\nStore item 8 refused"));
	}

	[Fact]
	public void Opening_then_leaving_the_page_fades_to_the_next() {
		Assert.Contains ("UpgradeCharacters at level 1", log.ToString ());
		// Checked 0.3 s in, before the 0.5 s fade ends; the next 0.3 s step passes that point, so
		// the image is off.
		Assert.Contains ("Pages up: Menupage, Characterpage; fade image True", Example.Step ("Characterpage Playbuttonclicked", 0.3f));
		Assert.Contains ("Pages up: Menupage, Upgradepage; fade image False", Example.Step ("", 0.3f));
	}

	[Theory]
	[InlineData (null, "Car1", "Car1, parent Spawnpoint: kinematic True")]
	[InlineData ("room", "Car1", "Vehicle Ann Car1,")]
	[InlineData ("room", "Bike1", "Vehicle Car1,")]
	public void The_vehicle_spawns_in_the_truck_after_two_seconds(string room, string selected, string shown) {
		PhotonNetwork.room = room;
		Instantiateplayervehilce.Selectedvehiclename = selected;
		PlayerPrefs.SetString ("myName", "Ann");
		// The load frame and the constructor's step already ran 1.02 s, so these steps end at 1.92
		// s and 2.12 s, on either side of two seconds.
		Assert.DoesNotContain ("Vehicle", Example.Step ("", 0.9f));
		Assert.Contains (shown, Example.Step ("", 0.2f));
	}

	[Fact]
	public void Release_seats_the_player_then_frees_the_vehicle_after_035_seconds() {
		Example.Step ("", 1.1f);
		// 0.3 s is 15 frames and 0.06 s is 3 more, ending at 0.3 s and 0.36 s, on either side of
		// 0.35 s.
		Assert.Contains ("parent Spawnpoint: kinematic True, velocity (0, 0, 0); player inside True at (0, 0, 4.5); get-out button False", Example.Step ("Spawnpoint ShowNewvehiclenow", 0.3f));
		Assert.Contains ("parent none: kinematic False, velocity (0, 0, 30); player inside True at (0, 0, 4.5); get-out button True", Example.Step ("", 0.06f));
	}

	[Fact]
	public void The_level_fail_panel_calls_its_ad_and_hides_the_offer_once_all_cars_are_unlocked() {
		// The panel object is inactive, but Find and SendMessage in this engine still reach it.
		Assert.Contains ("unlock-all-cars button True", Example.Step ("Levelfailpanel OnEnable"));
		Assert.Contains ("LevelFail at level 1", log.ToString ());
		StorePageScript.allcarsunlocked = true;
		Assert.Contains ("unlock-all-cars button False", Example.Step ("Levelfailpanel OnEnable"));
	}

	[Fact]
	public void The_wall_collapses() {
		Assert.Contains ("Bricks kinematic: 0", Example.Step ("Wall Enableallbricks"));
	}
}
