/*
 * Calls scPlayer.stopAllLK each time any collider leaves this trigger.
 */
using UnityEngine;

public class scTriglkp : MonoBehaviour {

	public int trigNumber;
	public scPlayer _scPlayer;

	void OnTriggerExit (Collider other) {
		_scPlayer.stopAllLK();
		
	}
}
