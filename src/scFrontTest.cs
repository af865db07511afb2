/*
 * Tracks which named trigger collider this object is touching as an integer that other scripts,
 * such as scBag, compare against fixed values. Entering a listed name sets trigNumber. Two names
 * instead start a player coroutine or notify _scOnline. Leaving any collider resets the value to
 * 0.
 */
using UnityEngine;

public class scFrontTest : MonoBehaviour {
	public scPlayer _scPlayer;
	public scOnline _scOnline;
	
	public int trigNumber;
	/// <summary>
	/// Names match exactly, and each listed name sets at most one value. An unlisted name leaves
	/// the previous value in place. dorE1, dorE2 and dorE3 all give 37.
	/// </summary>
	public void OnTriggerEnter(Collider other){
		if(other.name == "naame"){
			trigNumber = 11;
		}
		if(other.name == "kalon"){
			trigNumber = 12; 
		}
		if(other.name == "usePlaceKalon"){
			trigNumber = 13;
		}
		if(other.name == "achar"){
			trigNumber = 14;
		}
		if(other.name == "falake"){
			trigNumber = 15;
		}
		if(other.name == "usePlaceFalake"){
			trigNumber = 16;
		}
		if(other.name == "kalon2"){
			trigNumber = 17;
		}
		if(other.name == "usePlaceGas"){
			trigNumber =18;
		}
		if(other.name == "usePlaceLader"){
			trigNumber = 19;
		}
		if(other.name == "usePlaceLader2"){
			trigNumber = 20;
		}
		if(other.name == "jak"){
			trigNumber = 21;
		}
		if(other.name == "Bluk"){
			trigNumber = 22;
		}
		if(other.name == "usePlaceBluk"){
			trigNumber = 23;
		}
		if(other.name == "tirGari"){
			trigNumber = 24;
		}
		if(other.name == "usePlaceJak"){
			trigNumber = 25;
		}
		if(other.name == "carFixTir"){
			trigNumber = 26;
		}
		if(other.name == "boxBk"){
			trigNumber =27;
		}
		if(other.name == "usePlaceBattery"){
			trigNumber = 28;
		}
		if(other.name == "houseEndTrig"){
			trigNumber = 29;
		}
		
		if(other.name == "map"){
			trigNumber = 30;
		}
		if(other.name == "demoDanceTrig"){
			// Started on this component, so the coroutine stops if this object is disabled or
			// destroyed.
			StartCoroutine(_scPlayer.demoPirDance());
		}
		
		if(other.name == "luti"){
			trigNumber = 31;
		}
		
		if(other.name == "dorM"){
			trigNumber = 32;
		}
		if(other.name == "dorS"){
			trigNumber = 33;
		}
		if(other.name == "dorH"){
			trigNumber = 34;
		}
		if(other.name == "dorB"){
			trigNumber = 35;
		}
		if(other.name == "dorG"){
			trigNumber = 36;
		}
		if(other.name == "dorE1" || other.name == "dorE2" || other.name == "dorE3"){
			trigNumber = 37;
		}
		if(other.name == "arrowEndPoint"){
			_scOnline.endHomeTrig();
		}
		if(other.name == "secValu1"){
			trigNumber = 38;
		}
		if(other.name == "secValu2"){
			trigNumber = 39;
		}
		if(other.name == "kalamLuti"){
			trigNumber = 41;
		}
		if(other.name == "buyWallTrig"){
			trigNumber = 42;
		}
		if(other.name == "pirTrig"){
			trigNumber = 1;
		}
		if(other.name == "babagoliTrig"){
			trigNumber = 2;
		}
		if(other.name == "farmanTrig"){
			trigNumber = 3;
		}
		if(other.name == "halvaTrig"){
			trigNumber = 4;
		}
		if(other.name == "hasanTrig"){
			trigNumber = 5;
		}
		if(other.name == "sayadTrig"){
			trigNumber = 6;
		}
	}
	void OnTriggerExit(Collider other){
		// Clears on leaving any collider. After overlapping two triggers, leaving one zeroes the
		// value even while the other is still touched.
		trigNumber = 0;
	}
}
