/*
 * Sets trigNumber to 40 when RigidBodyFPSController enters this trigger; exit by any collider
 * resets it to 0.
 */
using UnityEngine;

public class scTrigSec : MonoBehaviour {

    public int trigNumber;
    public scPlayer _scPlayer;


    void OnTriggerEnter(Collider other)
    {


        if (other.name == "RigidBodyFPSController")
        {

            trigNumber = 40;
        }


    }
    void OnTriggerExit(Collider other)
    {

        trigNumber = 0;

    }
}
