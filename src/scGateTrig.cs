/*
 * Ends the demo once, when the assigned player object enters.
 */
using UnityEngine;

public class scGateTrig : MonoBehaviour {

	public GameObject player;
	public scPlayer _scPlayer;
	void OnTriggerEnter(Collider other){
		if(other.gameObject == player){
			// Started on _scPlayer, so deactivating this gate on the next line does not stop it.
			_scPlayer.StartCoroutine(_scPlayer.endDemo());
			gameObject.SetActive(false);
		}
	}
}
