// Plays the engine: builds the scene, runs its frames and passes on typed clicks.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example {
	/// <summary>
	/// Step reads the wall and the fail panel through these fields, while it reaches the other
	/// pages through their static Obj.
	/// </summary>
	static Wallsetup wall;
	static LevelFailScript fail;

	/// <summary>
	/// Position is world space, so z is absolute whatever the parent; on an inactive object,
	/// scripts added later stay asleep until SetActive(true) wakes them.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float z = 0, bool active = true) {
		var o = new GameObject (name);
		o.transform.parent = parent?.transform;
		o.transform.position = new Vector3 (0, 0, z);
		o.SetActive (active);
		return o;
	}
	static T Add<T>(string name, GameObject parent = null) where T : Component, new() {
		return Make (name, parent).AddComponent<T> ();
	}
	/// <summary>
	/// Returns the Image, since the page's button fields are Images; Step reports their enabled
	/// flag and colour alpha.
	/// </summary>
	static Image Button(string name) {
		return Add<Button> (name).gameObject.AddComponent<Image> ();
	}

	public static void Load() {
		// Clearing first lets every test reload onto an empty scene and an empty save.
		Engine.Clear ();
		Add<Menupage> ("Menupage").Fadeimage = Make ("Fadeimage", active: false);
		Add<Levelselection> ("Levelselectionpage");
		Add<Upgradepage> ("Upgradepage");
		Add<AdManager> ("AdManager");
		var page = Add<Characterselection> ("Characterpage");
		page.Buybtn = Button ("Buy");
		page.Playbtn = Button ("Play");
		page.Prevbtn = Button ("Prev");
		page.Nextbtn = Button ("Next");
		page.Costtext = Add<Text> ("Cost");
		page.Cashtext = Add<Text> ("Cash");
		page.Characternametext = Add<Text> ("Name");
		page.Allcharactergrp = Make ("Allcharactergrp");
		// Names and prices pair by index, one per digit of the six-digit unlock string Menupage
		// seeds, so buying Blaze for 500 turns "100000" into "110000" in the tests.
		page.Charactersnames = new[] { "Ace", "Blaze", "Cruz", "Dash", "Echo", "Flint" };
		page.Characterprices = new[] { 0, 500, 1000, 1500, 2000, 3000 };

		var truck = Make ("Truck");
		var spawn = Make ("Spawnpoint", truck, 4).AddComponent<Vehiclefromtruck> ();
		spawn.Trailercollider = truck.AddComponent<BoxCollider> ();
		spawn.Explosionobj = Make ("Explosion", active: false);
		spawn.Campos = Make ("Truckcampos", truck, -8);
		spawn.Vehilceposanim = truck.AddComponent<Animator> ();
		spawn._Rcccontroller = truck.AddComponent<RCC_CarControllerV3> ();
		Add<Camfollow> ("Camera");
		var player = Add<Rigidbody> ("Player");
		player.gameObject.AddComponent<Charactercontrol> ()._Thisrigid = player;
		Add<PlayercontrolUI> ("PlayerUI").GetOutbutton = Make ("GetOutbutton");

		var car = Make ("Car1");
		car.AddComponent<Rigidbody> ().mass = 1000;
		var colliders = car.AddComponent<Getwheelcolliders> ();
		colliders.Wheelcollidersobj = Make ("Wheelcolliders", car);
		colliders.Bodycolliderobj = Add<BoxCollider> ("Bodycollider", car).gameObject;
		var status = Add<CheckVehilcestatusnow> ("Vehiclestatus", car);
		// The seat is 0.5 ahead of the car root; a copy placed at the spawn point's z 4 keeps that
		// offset, putting the seat at z 4.5, where the tests find the player.
		status.Playerpos = Make ("Seat", status.gameObject, 0.5f);
		status.Followobj = Make ("Follow", status.gameObject);
		status.Campos = Make ("Vehiclecampos", status.gameObject);
		status.Lookobject = Make ("Look", status.gameObject);
		status.CameraHeightvalue = 2.5f;
		status._RccController = car.AddComponent<RCC_CarControllerV3> ();
		// The car stays in the scene as the prefab Resources.Load gives for this path; Instantiate
		// copies it with its children and repoints fields such as status.Playerpos at the copies.
		Resources.prefabs ["Vehicles/Car1"] = car;

		wall = Add<Wallsetup> ("Wall");
		// Twelve bricks, each held kinematic until the wall comes down.
		wall.Allbricks = Enumerable.Range (0, 12).Select (i => Add<Rigidbody> ("Brick")).ToList ();
		wall.Allbricks.ForEach (brick => brick.isKinematic = true);
		// The panel is inactive, so its script does not wake until the panel is shown.
		fail = Make ("Levelfailpanel", active: false).AddComponent<LevelFailScript> ();
		fail.UnlockAllCarsBtn = Make ("UnlockAllCarsBtn");
		// The first frame wakes the scripts.
		Engine.Run (0.02f);
	}

	// A click "<object> <method>", then frames; returns what the screen shows.
	public static string Step(string line, float seconds = 1) {
		// Only exactly two words send a message; an empty line just runs frames, and an unknown
		// object name is skipped.
		var words = line.Split (' ');
		if (words.Length == 2)
			GameObject.Find (words [0])?.SendMessage (words [1]);
		// Frames are 0.02 s, so 1 second runs 50 frames and 0.3 runs 15.
		Engine.Run (seconds);
		var c = Characterselection.Obj;
		var v = Vehiclefromtruck.Obj.Newvehicle;
		var pages = new MonoBehaviour[] { Menupage.Obj, Levelselection.Obj, Upgradepage.Obj, c, fail }.Where (p => p.gameObject.activeSelf);
		// The vehicle line appears only once a vehicle exists, since the implicit bool is false
		// for null.
		return $"Pages up: {string.Join (", ", pages.Select (p => p.gameObject.name))}; fade image {Menupage.Obj.Fadeimage.activeSelf}\n"
			+ $"Character {c.Characternametext.text}, cost {c.Costtext.text}, cash {c.Cashtext.text}; Buy {c.Buybtn.enabled}, Play {c.Playbtn.enabled}; arrows alpha {c.Prevbtn.color.a} {c.Nextbtn.color.a}; group x {c.Allcharactergrp.transform.position.x:0.##}\n"
			+ (v ? $"Vehicle {v.name}, parent {v.transform.parent?.gameObject.name ?? "none"}: kinematic {v.GetComponent<Rigidbody> ().isKinematic}, velocity {v.GetComponent<Rigidbody> ().velocity}; player inside {Charactercontrol.Obj.PlayerInsidevehicle} at {Charactercontrol.Obj.transform.position}; get-out button {PlayercontrolUI.Obj.GetOutbutton.activeSelf}\n" : "")
			+ $"Bricks kinematic: {wall.Allbricks.Count (b => b.isKinematic)}; unlock-all-cars button {fail.UnlockAllCarsBtn.activeSelf}";
	}

	static void Main() {
		Load ();
		// The loop starts with an empty line, so the first report comes after one second with no
		// click; it ends when ReadLine returns null at the end of input.
		for (var line = ""; line != null; line = Console.ReadLine ())
			Console.WriteLine (Step (line));
	}
}
