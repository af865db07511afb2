/*
 * Sets trigNumber to 16 when RigidBodyFPSController enters; any collider leaving resets it to 0.
 */
using UnityEngine;

public class scUpfalake : MonoBehaviour {

	public int trigNumber;
	public scPlayer _scPlayer;
	
	
	void OnTriggerEnter (Collider other) {
		
		
	if (other.name == "RigidBodyFPSController")
		{
			
			trigNumber=16;
		}
		
		
	}
	void OnTriggerExit (Collider other) {
		
		trigNumber=0;
		
	}
}
