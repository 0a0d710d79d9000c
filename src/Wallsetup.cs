/*
 * Turns every listed brick rigidbody non-kinematic so physics takes over.
 */
using UnityEngine;
using System.Collections.Generic;

public class Wallsetup : MonoBehaviour
{
    public List<Rigidbody> Allbricks;
    public void Enableallbricks()
    {
        for (int i = 0; i < Allbricks.Count; i++)
        {
            Allbricks[i].isKinematic = false;
        }
    }
}
