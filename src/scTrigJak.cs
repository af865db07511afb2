/*
 * Sets trigNumber to 25 while the object named RigidBodyFPSController is inside; any collider
 * leaving resets it to 0.
 */
using UnityEngine;

public class scTrigJak : MonoBehaviour {

	public int trigNumber;
	public scPlayer _scPlayer;
	
	
	void OnTriggerEnter (Collider other) {


		if (other.name == "RigidBodyFPSController")
		{

			trigNumber=25;
		}

		
	}
	void OnTriggerExit (Collider other) {
		
		trigNumber=0;
		
	}
}
