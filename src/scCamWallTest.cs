/*
 * Swaps from Pcam to Ncam while any collider is inside this trigger, and back on exit.
 */
using UnityEngine;

public class scCamWallTest : MonoBehaviour {
	public GameObject Pcam,Ncam;
	void OnTriggerEnter(Collider other){
		Pcam.SetActive(false);
		Ncam.SetActive(true);
	}
	void OnTriggerExit(Collider other){
		Ncam.SetActive(false);
		Pcam.SetActive(true);
	}
}
