/*
 * When the assigned player enters, plays auT1 if scPlayer.Language is 1 or auaT1 if it is 2,
 * otherwise no clip. It then destroys this object, so it fires once.
 */
using UnityEngine;

public class scTrigPlayerStartVoice : MonoBehaviour {


	public GameObject player;
	public scPlayer _scPlayer;
	public AudioSource auT1;
	public AudioSource auaT1;
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other) {



		if (other.gameObject == player) {

			if (_scPlayer.Language == 1) {
				auT1.Play ();
				
			}
			if (_scPlayer.Language == 2) {
				auaT1.Play ();
			}
			
			Destroy (this.gameObject);
		}
		
		
	}
}
