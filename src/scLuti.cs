/*
 * Plays one of two audio sources from parameterless public methods, a form Unity animation events
 * can call.
 */
using UnityEngine;

public class scLuti : MonoBehaviour {
	public AudioSource auLutitakeston,auLutiFreeston;
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void lutiSondInAnimator_takeston(){	
		auLutitakeston.Play();
	}
	
	public void lutiSondInAnimator_freeston(){
		auLutiFreeston.Play();
	}
}
