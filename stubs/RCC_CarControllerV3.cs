// Plain stand-in for the car controller package: a script to switch on and off.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
}
