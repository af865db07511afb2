/*
 * Handles bag selections. Each select method hides every preview image, shows the chosen one, and
 * acts only when a trigger number equals that item's value. It then updates scene objects, closes
 * the bag through _scMenu, plays a player animation and sounds. The exist flags carry progress
 * between calls. selectKalonmpty sets existKalon for selectFalake, selectBluke sets existBluk for
 * the first selectAchar case, and selectJak sets existJackUp for the second. That second case sets
 * existMptyTire, which selectTayer needs.
 */
using UnityEngine;
using UnityEngine.UI;

public class scBag : MonoBehaviour {
	public scFrontTest ft;
	public scMenu _scMenu;
	public scPlayer _scPlayer;
	public scSave _scSave;
	public scUpfalake _scUpfalake;
	public scTrigJak _scTrigJak;
	
	public GameObject usePlaceKalon,usePlaceFalake,usePlaceGas,usePlaceBluk,usePlaceJak,usePlaceCarTir,usePlaceBattery;
	public GameObject hideKalon,hideFalake,hideBluk,tirUp,tirDn,hidePichGari,tirGari,jakOpen,pichGrandCar,tirOut,tirOK;
	public AudioSource auTir,auGasinKalon,auGasinCar,auJak;
	
	/// <summary>
	/// Progress flags used as 0 or 1. A successful use sets one to 1, and later select methods read
	/// it as a precondition. No code in this class sets one back to 0.
	/// </summary>
	public int existKalon,existFullKalon,existBluk,existTirGary,existJackUp,existMptyTire;
	public bool carHasGos,carHasBattery,carHasTire;
	
	
	public GameObject 
	naame,bluk,jak,achar,tayer,falake,battery,kalonmpty,kalonfull,nom9,
	Bnaame,Bbluk,Bjak,Bachar,Btayer,Bfalake,Bbattery,Bkalonmpty,Bkalonfull,Bnom9;
	/// <summary>
	/// Bag ownership flags, 1 meaning the item is held. A successful use sets its own flag to 0,
	/// and the first selectAchar case sets takeTayer to 1.
	/// </summary>
	public int takeNaame,takeBluk,takeJak,takeAchar,takeTayer,takeFalake,takeBattery,takeKalonmpty,takeKalonfull,takeNom9;
	public int putFalake;
	
	void Awake(){
		// Runs before any Start, so the bag slots match the flag values from the first frame.
		checkBage();
	}
	
	void Start () {
	}
	
	void Update () {
	
	}
	/// <summary>
	/// Every select method calls this first, so only one preview stays active.
	/// </summary>
	public void hideAllBageImage(){
		naame.SetActive(false);
		bluk.SetActive(false);
		jak.SetActive(false);
		achar.SetActive(false);
		tayer.SetActive(false);
		falake.SetActive(false);
		battery.SetActive(false);
		kalonmpty.SetActive(false);
		kalonfull.SetActive(false);
		nom9.SetActive(false);
	}
	
	public void selectName(){
		hideAllBageImage();
		naame.SetActive(true);
	}
	
	public void selectBluke(){
		hideAllBageImage();
		bluk.SetActive(true);
		
		// 23 is the value scFrontTest gives for the usePlaceBluk trigger. Anywhere else, the call
		// only changes the preview.
		if(ft.trigNumber == 23){
			takeBluk =0;
			usePlaceBluk.SetActive(false);
			hideBluk.SetActive(true);
			_scMenu.btnCloseBag();
			_scPlayer.dntakeAnim();
			_scPlayer.auTaek.Play();
			existBluk =1;
		}
	}
	
	public void selectJak(){
		hideAllBageImage();
		jak.SetActive(true);
		
		// Reads scTrigJak rather than ft and zeroes it after use. A second selection at the same
		// spot does nothing until that value is 25 again.
		if(_scTrigJak.trigNumber == 25){
			takeJak =0;
			_scPlayer.dntakeAnim();
			jakOpen.SetActive(true);
			usePlaceJak.SetActive(false);
			tirUp.SetActive(true);
			tirDn.SetActive(false);
			_scMenu.btnCloseBag();
			auJak.Play();
			existJackUp =1;
			_scTrigJak.trigNumber =0;
		}
	}
	
	public void selectAchar(){
		hideAllBageImage();
		achar.SetActive(true);
		if(ft.trigNumber == 24){
			// Needs existBluk. existTirGary then blocks a second pickup.
			if(existBluk == 1 && existTirGary == 0 ){
				takeTayer =1;
				_scSave.SVtire =1;
				tirGari.SetActive(false);
				hidePichGari.SetActive(true);
				_scMenu.btnCloseBag();
				_scPlayer.dntakeAnim();
				auTir.Play();
				existTirGary =1;
				// takeAchar is cleared by whichever case finishes second. For example, the trigger
				// 24 case first leaves existMptyTire at 0, so takeAchar stays 1, and a later
				// trigger 26 call clears it.
				if(existTirGary == 1 && existMptyTire == 1){
					takeAchar=0;
				}
			}
		}
		if(ft.trigNumber == 26){
			if(existJackUp == 1){
				tirUp.SetActive(false);
				pichGrandCar.SetActive(true);
				tirOut.SetActive(true);
				_scMenu.btnCloseBag();
				_scPlayer.dntakeAnim();
				auTir.Play();
				existMptyTire=1;
				if(existTirGary == 1 && existMptyTire == 1){
					takeAchar=0;
				}
			}
		}
	}
	
	public void selectTayer(){
		hideAllBageImage();
		tayer.SetActive(true);
		if(ft.trigNumber == 26){
			if(existMptyTire == 1){
				takeTayer=0;
				usePlaceCarTir.SetActive(false);
				jakOpen.SetActive(false);
				tirOK.SetActive(true);
				_scMenu.btnCloseBag();
				_scPlayer.dntakeAnim();
				auTir.Play();
				// Language 1 and 2 choose between two voice clips. Any other value plays neither.
				if(_scPlayer.Language == 1){
					_scPlayer.auT26.Play();
				}
				if(_scPlayer.Language == 2){
					_scPlayer.auaT26.Play();
				}
				carHasTire = true;
			}
		}
	}
	
	public void selectFalake(){
		hideAllBageImage();
		falake.SetActive(true);
		// Like selectJak, this reads another trigger script and zeroes its value after use. It
		// also needs existKalon from selectKalonmpty.
		if(_scUpfalake.trigNumber == 16){
			if(existKalon == 1){
				takeFalake =0;
				putFalake =1;
				usePlaceFalake.SetActive(false);
				hideFalake.SetActive(true);
				_scMenu.btnCloseBag();
				_scPlayer.takeAnim();
				auGasinKalon.Play();
				existFullKalon =1;
				_scUpfalake.trigNumber =0;
			}
		}
	}
	
	public void selectBattery(){
		hideAllBageImage();
		battery.SetActive(true);
		// Only the trigger value 28 is checked here; no exist flag is required.
		if(ft.trigNumber == 28){
				takeBattery =0;
				usePlaceBattery.SetActive(false);
				_scMenu.btnCloseBag();
				_scPlayer.takeAnim();
				_scPlayer.auTaek.Play();
				if(_scPlayer.Language == 1){
					_scPlayer.auT27.Play();
				}
				if(_scPlayer.Language == 2){
					_scPlayer.auaT27.Play();
				}
				carHasBattery = true;
		}
	}
	
	public void selectKalonmpty(){
		hideAllBageImage();
		kalonmpty.SetActive(true);
		if(ft.trigNumber == 13){
			takeKalonmpty =0;
			usePlaceKalon.SetActive(false);
			hideKalon.SetActive(true);
			_scMenu.btnCloseBag();
			_scPlayer.takeAnim();
			_scPlayer.auTaek.Play();
			existKalon =1;
		}
	}
	
	public void selectKalonfull(){
		hideAllBageImage();
		kalonfull.SetActive(true);
		if(ft.trigNumber == 18){
			takeKalonfull =0;
			usePlaceGas.SetActive(false);
			_scMenu.btnCloseBag();
			_scPlayer.takeAnim();
			auGasinCar.Play();
			if(_scPlayer.Language == 1){
				_scPlayer.auT25.Play();
			}
			if(_scPlayer.Language == 2){
				_scPlayer.auaT25.Play();
			}
			carHasGos = true;
		}
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// A flag of 1 shows its slot and 0 hides it. Any other value leaves the slot unchanged. Within
	/// this class it is called only from Awake, so later flag changes reach the slots only through
	/// other callers.
	/// </summary>
	public void checkBage(){
		if(takeNaame == 1){Bnaame.SetActive(true);}if(takeNaame == 0){Bnaame.SetActive(false);}
		if(takeBluk == 1){Bbluk.SetActive(true);}if(takeBluk == 0){Bbluk.SetActive(false);}
		if(takeJak == 1){Bjak.SetActive(true);}if(takeJak == 0){Bjak.SetActive(false);}
		if(takeAchar == 1){Bachar.SetActive(true);}if(takeAchar == 0){Bachar.SetActive(false);}
		if(takeTayer == 1){Btayer.SetActive(true);}if(takeTayer == 0){Btayer.SetActive(false);}
		if(takeFalake == 1){Bfalake.SetActive(true);}if(takeFalake == 0){Bfalake.SetActive(false);}
		if(takeBattery == 1){Bbattery.SetActive(true);}if(takeBattery == 0){Bbattery.SetActive(false);}
		if(takeKalonmpty == 1){Bkalonmpty.SetActive(true);}if(takeKalonmpty == 0){Bkalonmpty.SetActive(false);}
		if(takeKalonfull == 1){Bkalonfull.SetActive(true);}if(takeKalonfull == 0){Bkalonfull.SetActive(false);}
	}
}
