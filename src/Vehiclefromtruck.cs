/*
 * Spawns a vehicle prefab under this object two seconds after start, through Photon when in a room
 * or locally otherwise, and keeps it kinematic with its colliders off while it copies this
 * transform every frame. ShowNewvehiclenow later moves the character into the vehicle, points the
 * camera at it and plays the exit animation. After 0.35 seconds, Disableparentnow turns the
 * colliders back on, unparents and pushes the vehicle, and deactivates this object. The spawn must
 * have finished before ShowNewvehiclenow runs, because that method reads Newvehicle and
 * _checkvehiclenowref.
 */
using UnityEngine;

public class Vehiclefromtruck : MonoBehaviour
{
	/// <summary>
	/// Static handle set in Start; if several instances start, the last one overwrites it.
	/// </summary>
	public static Vehiclefromtruck Obj;
	public GameObject Newvehicle;
	public GameObject Explosionobj, Campos;
	public Animator Vehilceposanim;
	public RCC_CarControllerV3 _Rcccontroller;
	public CheckVehilcestatusnow _checkvehiclenowref;
	public BoxCollider Trailercollider;
	Vector3 size;
	void Start()
	{
		Obj = this;
		Invoke("Createvehilcenow", 2f);
	}

	void Createvehilcenow()
	{
		
		if (PhotonNetwork.room != null)
		{
			// A selected name containing "Bike" while the bike flag is off falls through to a
			// local, non-networked spawn even inside a room.
			if (!Instantiateplayervehilce.Selectedvehiclename.Contains("Bike") || MultiPlayerManager_Btm.isBikePhotonAdded)
			{
				Debug.LogError("Loading Car2 for Photon=Vehicles/Car1");
				Newvehicle = PhotonNetwork.Instantiate("Vehicles/Car1", transform.position, transform.rotation, 0, new object[0]);
				Newvehicle.name = PlayerPrefs.GetString("myName") + " Car1";
			}
			else
			{
				Newvehicle = Instantiate(Resources.Load("Vehicles/Car1") as GameObject, transform.position, transform.rotation);
			}
		}
		else
		{
			Debug.LogError("Loading Normal car 2222");
			Newvehicle = Instantiate(Resources.Load("Vehicles/Car1") as GameObject, transform.position, transform.rotation);
		}
		// Parenting and kinematic mode keep the vehicle riding along without physics until
		// Disableparentnow releases it.
		Newvehicle.transform.parent = transform;
		if(Newvehicle.GetComponent<Rigidbody>())
		{
			Newvehicle.GetComponent<Rigidbody>().isKinematic = true;
		}
		if (Newvehicle.GetComponent<Getwheelcolliders>())
		{
			Newvehicle.GetComponent<Getwheelcolliders>().Wheelcollidersobj.SetActive(false);
			Newvehicle.GetComponent<Getwheelcolliders>().Bodycolliderobj.SetActive(false);
			// This is assigned only when Getwheelcolliders exists; otherwise the inspector value
			// stays and is what ShowNewvehiclenow uses.
			_checkvehiclenowref = Newvehicle.GetComponentInChildren<CheckVehilcestatusnow>();
		}
	}
	public void ShowNewvehiclenow()
	{		
		// The size field serves as scratch for both the collider size and its center.
		size = Trailercollider.size;
		size.z = 1;
		Trailercollider.size = size;
		size = Trailercollider.center;
		size.z = 0.5f;
		Trailercollider.center = size;
		Explosionobj.SetActive(true);
		Camfollow.Obj.transform.position = Campos.transform.position;
		Camfollow.Obj.Changecameranow();
		Charactercontrol._CheckVehilceref = _checkvehiclenowref;
		Charactercontrol.Obj.transform.position = Charactercontrol._CheckVehilceref.Playerpos.transform.position;
		Charactercontrol.Obj.transform.eulerAngles = Charactercontrol._CheckVehilceref.Playerpos.transform.eulerAngles;		
		Charactercontrol.Obj.transform.parent = Charactercontrol._CheckVehilceref.transform;
		Charactercontrol.Obj._Currentvehicle = Charactercontrol.Currentvehicle.car;
		Charactercontrol.Obj.PlayerInsidevehicle = true;
		Charactercontrol._CheckVehilceref._RccController.enabled = true;
		Charactercontrol.Obj._Thisrigid.isKinematic = true;
		Camfollow.Obj.Targetobj = Charactercontrol._CheckVehilceref._RccController.transform;
		Camfollow.Obj._Thisrigidobj = Charactercontrol._CheckVehilceref._RccController.GetComponent<Rigidbody>();
		Camfollow.Obj.height = Charactercontrol._CheckVehilceref.CameraHeightvalue;
		// Unparenting the follow object means it no longer moves with the vehicle hierarchy.
		Charactercontrol._CheckVehilceref.Followobj.transform.parent = null;
		Camfollow.Obj.Followobj = Charactercontrol._CheckVehilceref.Followobj;
		// This replaces the Targetobj assigned a few lines above, so the camera ends up targeting
		// Campos.
		Camfollow.Obj.Targetobj = Charactercontrol._CheckVehilceref.Campos.transform;
		Camfollow.Obj.Lookobj = Charactercontrol._CheckVehilceref.Lookobject;	
		_Rcccontroller.enabled = false;
		// During the delay, EnableBodyobj shows the body with its box collider still disabled.
		Invoke("Disableparentnow", 0.35f);
		EnableBodyobj();
		Vehilceposanim.SetTrigger("Vehicleout");
		PlayercontrolUI.Obj.GetOutbutton.SetActive(false);
	}
	void EnableBodyobj()
	{
		if (Newvehicle.GetComponent<Getwheelcolliders>())
		{
			Newvehicle.GetComponent<Getwheelcolliders>().Bodycolliderobj.GetComponent<BoxCollider>().enabled = false;
			Newvehicle.GetComponent<Getwheelcolliders>().Bodycolliderobj.SetActive(true);
			Newvehicle.GetComponent<Getwheelcolliders>().Wheelcollidersobj.SetActive(false);
		}
	}
	void Update()
	{
		if (Newvehicle) {
			Newvehicle.transform.position = transform.position;
			Newvehicle.transform.eulerAngles = transform.eulerAngles;
		}
	}
	void Disableparentnow()
    {
		if (Newvehicle.GetComponent<Getwheelcolliders>())
		{
			Newvehicle.GetComponent<Getwheelcolliders>().Bodycolliderobj.GetComponent<BoxCollider>().enabled = true;
			Newvehicle.GetComponent<Getwheelcolliders>().Wheelcollidersobj.SetActive(true);
		}
		Newvehicle.transform.parent = null;
		// Unparenting first keeps the vehicle active when this object is deactivated, which also
		// stops Update from snapping it back.
		gameObject.SetActive(false);
		if (Newvehicle.GetComponent<Rigidbody>())
		{
			Newvehicle.GetComponent<Rigidbody>().isKinematic = false;
			// Acceleration mode ignores mass, so a mass of 1000 gives a 1500 push along forward
			// for one step.
			Newvehicle.GetComponent<Rigidbody>().AddForce(Newvehicle.transform.forward * Newvehicle.GetComponent<Rigidbody>().mass*1.5f, ForceMode.Acceleration);
		}
		Charactercontrol._CheckVehilceref._RccController.enabled = true;
		PlayercontrolUI.Obj.GetOutbutton.SetActive(true);
	}
}
