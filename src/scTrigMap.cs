/*
 * Sets trigNumber to 30 when RigidBodyFPSController enters; any collider leaving resets it to 0.
 */
using UnityEngine;

public class scTrigMap : MonoBehaviour {

	public int trigNumber;
	public scPlayer _scPlayer;
	
	
	void OnTriggerEnter (Collider other) {
		
		
		if (other.name == "RigidBodyFPSController")
		{
			
			trigNumber=30;
		}
		
		
	}
	void OnTriggerExit (Collider other) {
		
		trigNumber=0;
		
	}
}
