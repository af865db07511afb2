/*
 * Sets trigNumber to 11 when the object named RigidBodyFPSController enters; any collider leaving
 * resets it to 0.
 */
using UnityEngine;

public class scTrigNameTake : MonoBehaviour {

	public int trigNumber;
	public scPlayer _scPlayer;
	
	
	void OnTriggerEnter (Collider other) {
		

		if (other.name == "RigidBodyFPSController")
		{
            
			trigNumber=11;
		}

		
	}
	void OnTriggerExit (Collider other) {
		
		trigNumber=0;
		
	}
}
