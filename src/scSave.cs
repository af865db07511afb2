/*
 * Saves game progress, settings, player name, rewards and purchases as PlayerPrefs keys, and
 * copies them back into the referenced scPlayer, scBag and scMenu components. Start reads the
 * start-panel flag, name, rewards and purchases at once, and loads settings after 1.5 seconds.
 * saveGame writes the story state. loadGame waits one second, reads that state and toggles scene
 * objects to match it. delSaveStory removes only the story keys and reloads a scene.
 * PlayerPrefs.GetInt returns 0 for a missing key, so with no save every flag reads as not done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class scSave : MonoBehaviour {
   
	public scPlayer _scPlayer;
	public scBag _scBag;
	public GameObject OBtrigStartVoice;

	/// <summary>
	/// Working copies of values read back in loadGameTimer; most are also pushed straight into
	/// scPlayer or scBag.
	/// </summary>
	private int trigStartVoice;
	private int IntPir;
	private int IntBaba;
	private int IntFarman;
	private int IntHasan;
	private int IntHalva;

	private int IntExistKalon;	
	private int IntExistFullKalon;
	private int IntExistBluk;
	private int IntExistTirGary;
	private int IntExistJackUp;
	private int IntExistMptyTire;
	private int IntcarHasGos;
	private int IntcarHasBattery;
	private int IntcarHasTire;

	public int InttakeNaame;
	public int InttakeBluk;
	public int InttakeJak;
	public int InttakeAchar;
	public int InttakeTayer;
	public int InttakeFalake;
	public int InttakeBattery;
	public int InttakeKalonmpty;
	public int InttakeKalonfull;
	private int IntputFalake;


	public int SVname;
	public int SVbluk;
	public int SVjak;
	public int SVachar;
	public int SVtire;
	public int SVfalake;
	public int SVbattery;
	public int SVkalonmpty;
	public int SVkalonfull;
	public GameObject delButt;

	public int SvLanguage;
	public int SvGraphic;
	public int SvMusic;

	public scMenu _scMenu;
	public string SvYourName;
	public int SvPanelStarttxt;

	public int SVendNumber;
	public int SVscore;
	public int SVsecFind;
	public int SVgoldCup;
	public int SVfullgame;
	public int SVwalkhelp;
    public GameObject wallBuy;
	public GameObject buttBuyFull;
	public GameObject buttBuyWlh;

	/// <summary>
	/// The settings coroutine only starts the 1.5 s wait here; the other four loads run in this
	/// same frame, before that wait ends.
	/// </summary>
	void Start () { 
		StartCoroutine(SettingLoadtimer());
		SvPanelStarttxt = PlayerPrefs.GetInt ("SvPanelStarttxt");
		loadYourName ();
		LoadReward(); 
		LoadBuy();


	}


	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.K))
		{

		}
		if (Input.GetKey(KeyCode.L))
		{
			
		}
		if(Input.GetKey(KeyCode.P))
		{
		}



		
	}
	/// <summary>
	/// Writes every story key that loadGameTimer reads, so the two must keep the same key names.
	/// </summary>
	public void saveGame()
	{

		PlayerPrefs.SetInt("SVname",SVname);			
		PlayerPrefs.SetInt("SVbluk",SVbluk);			
		PlayerPrefs.SetInt("SVjak",SVjak); 			
		PlayerPrefs.SetInt("SVachar",SVachar);			
		PlayerPrefs.SetInt("SVtire",SVtire);			
		PlayerPrefs.SetInt("SVfalake",SVfalake);		
		PlayerPrefs.SetInt("SVbattery",SVbattery);		
		PlayerPrefs.SetInt("SVkalonmpty",SVkalonmpty);	
		PlayerPrefs.SetInt("SVkalonfull",SVkalonfull);	

		// Stored as 1 on every save, so after any save a load disables the start-voice trigger
		// object.
		PlayerPrefs.SetInt("trigStartVoice",1);
		PlayerPrefs.SetInt("IntPir",_scPlayer.pirTalk);
		PlayerPrefs.SetInt("IntBaba",_scPlayer.babaTalk);
		PlayerPrefs.SetInt("IntFarman",_scPlayer.farmanTalk);
		PlayerPrefs.SetInt("IntHasan",_scPlayer.hasanTalk);
		PlayerPrefs.SetInt("IntHalva",_scPlayer.halvaTalk);

		PlayerPrefs.SetInt("IntExistKalon",_scBag.existKalon);
		PlayerPrefs.SetInt("IntExistFullKalon",_scBag.existFullKalon);
		PlayerPrefs.SetInt("IntExistBluk",_scBag.existBluk);
		PlayerPrefs.SetInt("IntExistTirGary",_scBag.existTirGary);
		PlayerPrefs.SetInt("IntExistJackUp",_scBag.existJackUp);
		PlayerPrefs.SetInt("IntExistMptyTire",_scBag.existMptyTire);	

			// Each int is set to 1 when its bool is true; nothing here sets it back to 0, so
			// otherwise it keeps its earlier value.
			if(_scBag.carHasGos){IntcarHasGos=1;}
			if(_scBag.carHasBattery){IntcarHasBattery=1;}
			if(_scBag.carHasTire){IntcarHasTire=1;}

		PlayerPrefs.SetInt("IntcarHasGos",IntcarHasGos);
		PlayerPrefs.SetInt("IntcarHasBattery",IntcarHasBattery);
		PlayerPrefs.SetInt("IntcarHasTire",IntcarHasTire);
		PlayerPrefs.SetInt("InttakeNaame",_scBag.takeNaame);
		PlayerPrefs.SetInt("InttakeBluk",_scBag.takeBluk);
		PlayerPrefs.SetInt("InttakeJak",_scBag.takeJak);
		PlayerPrefs.SetInt("InttakeAchar",_scBag.takeAchar);
		PlayerPrefs.SetInt("InttakeTayer",_scBag.takeTayer);
		PlayerPrefs.SetInt("InttakeFalake",_scBag.takeFalake);
		PlayerPrefs.SetInt("InttakeBattery",_scBag.takeBattery);
		PlayerPrefs.SetInt("InttakeKalonmpty",_scBag.takeKalonmpty);
		PlayerPrefs.SetInt("InttakeKalonfull",_scBag.takeKalonfull);
		PlayerPrefs.SetInt("IntputFalake",_scBag.putFalake);
		

		
	}
	/// <summary>
	/// Returns at once; the saved state reaches the scene only after the coroutine's one-second
	/// wait.
	/// </summary>
	public void loadGame()
	{
		StartCoroutine(loadGameTimer());

	}

    

    IEnumerator loadGameTimer() 
	{
		
		// All PlayerPrefs reads and object toggles wait this second.
		yield return new WaitForSeconds(1);	


		SVname=PlayerPrefs.GetInt("SVname");			
		SVbluk=PlayerPrefs.GetInt("SVbluk");			
		SVjak=PlayerPrefs.GetInt("SVjak");			
		SVachar=PlayerPrefs.GetInt("SVachar");			
		SVtire=PlayerPrefs.GetInt("SVtire");		
		SVfalake=PlayerPrefs.GetInt("SVfalake");		
		SVbattery=PlayerPrefs.GetInt("SVbattery");		
		SVkalonmpty=PlayerPrefs.GetInt("SVkalonmpty");	
		SVkalonfull=PlayerPrefs.GetInt("SVkalonfull");	
		trigStartVoice=PlayerPrefs.GetInt("trigStartVoice");
		IntPir=PlayerPrefs.GetInt("IntPir");
		_scPlayer.pirTalk=IntPir;
		IntBaba=PlayerPrefs.GetInt("IntBaba");
		_scPlayer.babaTalk=IntBaba;
		IntFarman=PlayerPrefs.GetInt("IntFarman");
		_scPlayer.farmanTalk=IntFarman;
		IntHasan=PlayerPrefs.GetInt("IntHasan");
		_scPlayer.hasanTalk=IntHasan;
		IntHalva=PlayerPrefs.GetInt("IntHalva");
		_scPlayer.halvaTalk=IntHalva;

		IntExistKalon=PlayerPrefs.GetInt("IntExistKalon");
		_scBag.existKalon=IntExistKalon;
		IntExistFullKalon=PlayerPrefs.GetInt("IntExistFullKalon");
		_scBag.existFullKalon=IntExistFullKalon;
		IntExistBluk=PlayerPrefs.GetInt("IntExistBluk");
		_scBag.existBluk=IntExistBluk;
		IntExistTirGary=PlayerPrefs.GetInt("IntExistTirGary");
		_scBag.existTirGary=IntExistTirGary;
		IntExistJackUp=PlayerPrefs.GetInt("IntExistJackUp");
		_scBag.existJackUp=IntExistJackUp;
		IntExistMptyTire=PlayerPrefs.GetInt("IntExistMptyTire");
		_scBag.existMptyTire=IntExistMptyTire;
		// The gas flag is read here, but the battery and tire flags are read further down, just
		// before their own checks.
		IntcarHasGos=PlayerPrefs.GetInt("IntcarHasGos");
			
		_scBag.takeNaame=PlayerPrefs.GetInt("InttakeNaame");
		_scBag.takeBluk=PlayerPrefs.GetInt("InttakeBluk");
		_scBag.takeJak=PlayerPrefs.GetInt("InttakeJak");
		_scBag.takeAchar=PlayerPrefs.GetInt("InttakeAchar");
		_scBag.takeTayer=PlayerPrefs.GetInt("InttakeTayer");
		_scBag.takeFalake=PlayerPrefs.GetInt("InttakeFalake");
		_scBag.takeBattery=PlayerPrefs.GetInt("InttakeBattery");
		_scBag.takeKalonmpty=PlayerPrefs.GetInt("InttakeKalonmpty");
		_scBag.takeKalonfull=PlayerPrefs.GetInt("InttakeKalonfull");
		_scBag.putFalake=PlayerPrefs.GetInt("IntputFalake");

		// Each SV flag equal to 1 hides the matching object in the world; 0, or a missing key,
		// leaves it as the scene set it.
		if(SVkalonmpty==1)
		{
			_scPlayer.kalon1.SetActive(false);
		}
		if(SVbattery==1)
		{
			_scPlayer.battery.SetActive(false);
			_scPlayer.light1.SetActive(false);
			_scPlayer.light2.SetActive(false);
			_scPlayer.light3.SetActive(false);
			_scPlayer.auElectric.Stop();

		}
		if(SVfalake==1)
		{
			_scPlayer.falake.SetActive(false);
		}
		if(SVtire==1)
		{
			_scBag.tirGari.SetActive(false);
			_scBag.hidePichGari.SetActive(true);
		}
		if(SVachar==1)
		{
			_scPlayer.achar.SetActive(false);
		}
		if(SVjak==1)
		{
			_scPlayer.jak.SetActive(false);
		}
		if(SVbluk==1)
		{
			_scPlayer.bluk.SetActive(false);
		}

		
		// A value of 1 is written on any save, so a loaded game skips the start-voice trigger.
		if(trigStartVoice==1)
		{
			OBtrigStartVoice.SetActive(false);
			
		}
		if(_scBag.existKalon==1)
		{
			_scBag.takeKalonmpty=0;
			_scBag.usePlaceKalon.SetActive(false);
			_scBag.hideKalon.SetActive(true);

		}
		if(SVkalonfull==1)
		{
			_scPlayer.kalon2.SetActive(false);
		}
		if(_scBag.existFullKalon==1)
		{
			_scBag.takeFalake=0;
			_scBag.usePlaceFalake.SetActive(false);
			_scBag.hideFalake.SetActive(true);


			
		}
		if(_scBag.existBluk==1)
		{
			_scBag.takeBluk=0;
			_scBag.usePlaceBluk.SetActive(false);
			_scBag.hideBluk.SetActive(true);

			
		}
		// Order matters for takeTayer: this sets it to 1, but if IntcarHasTire is also 1 the later
		// tire block sets it to 0, and that value wins.
		if(_scBag.existTirGary==1)
		{
			_scBag.takeTayer=1;
			_scBag.tirGari.SetActive(false);
			_scBag.hidePichGari.SetActive(true);
			if(_scBag.existTirGary==1 && _scBag.existMptyTire ==1)
			{
				_scBag.takeAchar=0;
			}
			
		}
		if(_scBag.existJackUp==1)
		{
			_scBag.takeJak=0;
			_scBag.jakOpen.SetActive(true);
			_scBag.usePlaceJak.SetActive(false);
			_scBag.tirUp.SetActive(true);
			_scBag.tirDn.SetActive(false);
		}
		// Runs after the jack block, so with both flags set tirUp ends inactive even though the
		// jack block turned it on.
		if(_scBag.existMptyTire==1)
		{
			_scBag.tirUp.SetActive(false);
			_scBag.pichGrandCar.SetActive(true);
			_scBag.tirOut.SetActive(true);
			if(_scBag.existTirGary==1 && _scBag.existMptyTire ==1)
			{
				_scBag.takeAchar=0;
			}

			
		}
		// Shows naame when both talk flags are 1; the SVname check below runs after it and hides
		// naame again when SVname is 1.
		if(IntBaba==1 && IntPir==1)
		{
			_scPlayer.naame.SetActive(true);

		}
		if(SVname==1)
		{
			_scPlayer.naame.SetActive(false);

		}
		if(IntHalva==1)
		{
			_scPlayer.hasanSitModel.SetActive(true);
			_scPlayer.demoDanceTrig.SetActive(true);
		}
		if(IntFarman==1)
		{
			_scPlayer.pirSit.SetActive(true);
			_scPlayer.pirStand.SetActive(false);

		}
		// Placed after the IntHalva block, so Hasan values 1 or 2 switch demoDanceTrig off even if
		// IntHalva turned it on.
		if(IntHasan==1 ||IntHasan==2 )
		{
			_scPlayer.demoDanceTrig.SetActive(false);

		}
		if(IntHasan==2 )
		{
			_scPlayer.houseEndTrig.SetActive(true);

		}
		// Restores the bool from its int copy and clears the full-can take counter.
		if(IntcarHasGos==1)
		{
			_scBag.carHasGos=true;
			_scBag.usePlaceGas.SetActive(false);
			_scBag.takeKalonfull=0;
		}
		IntcarHasBattery=PlayerPrefs.GetInt("IntcarHasBattery");
		if(IntcarHasBattery==1)
		{
			_scBag.carHasBattery=true;
			_scBag.usePlaceBattery.SetActive(false);

		}
		IntcarHasTire=PlayerPrefs.GetInt("IntcarHasTire");
		if(IntcarHasTire==1)
		{
			_scBag.takeTayer=0;
			_scBag.carHasTire=true;
			_scBag.usePlaceCarTir.SetActive(false);
			_scBag.jakOpen.SetActive(false);
			_scBag.tirOK.SetActive(true);
		}

	}

    /// <summary>
    /// Deletes only story progress; settings, name, rewards, purchases and the start-panel flag
    /// stay stored.
    /// </summary>
    public void delSaveStory()
    {
		delButt.SetActive(false);

		PlayerPrefs.DeleteKey("trigStartVoice");
		PlayerPrefs.DeleteKey("IntPir");
		PlayerPrefs.DeleteKey("IntBaba");
		PlayerPrefs.DeleteKey("IntFarman");
		PlayerPrefs.DeleteKey("IntHasan");
		PlayerPrefs.DeleteKey("IntHalva");

		PlayerPrefs.DeleteKey("IntExistKalon");
		PlayerPrefs.DeleteKey("IntExistFullKalon");
		PlayerPrefs.DeleteKey("IntExistBluk");
		PlayerPrefs.DeleteKey("IntExistTirGary");
		PlayerPrefs.DeleteKey("IntExistJackUp");
		PlayerPrefs.DeleteKey("IntExistMptyTire");
		PlayerPrefs.DeleteKey("IntcarHasGos");
		PlayerPrefs.DeleteKey("IntcarHasBattery");
		PlayerPrefs.DeleteKey("IntcarHasTire");
		

		PlayerPrefs.DeleteKey("InttakeNaame");
		PlayerPrefs.DeleteKey("InttakeBluk");
		PlayerPrefs.DeleteKey("InttakeJak");
		PlayerPrefs.DeleteKey("InttakeAchar");
		PlayerPrefs.DeleteKey("InttakeTayer");
		PlayerPrefs.DeleteKey("InttakeFalake");
		PlayerPrefs.DeleteKey("InttakeBattery");
		PlayerPrefs.DeleteKey("InttakeKalonmpty");
		PlayerPrefs.DeleteKey("InttakeKalonfull");
		PlayerPrefs.DeleteKey("IntputFalake");

		PlayerPrefs.DeleteKey("SVname");
		PlayerPrefs.DeleteKey("SVbluk");
		PlayerPrefs.DeleteKey("SVjak");
		PlayerPrefs.DeleteKey("SVachar");
		PlayerPrefs.DeleteKey("SVtire");
		PlayerPrefs.DeleteKey("SVfalake");
		PlayerPrefs.DeleteKey("SVbattery");
		PlayerPrefs.DeleteKey("SVkalonmpty");
		PlayerPrefs.DeleteKey("SVkalonfull");

		// Loads build index 1 after the keys are gone.
		SceneManager.LoadScene(1);//set mainmenu scene number in bulid setting
       
    }

    /// <summary>
    /// Stores the menu choices; SettingLoad maps them back to scMenu buttons.
    /// </summary>
    public void Settingsave()
    {

		PlayerPrefs.SetInt("SvLanguage", SvLanguage);
		PlayerPrefs.SetInt("SvGraphic", SvGraphic);
		PlayerPrefs.SetInt("SvMusic", SvMusic);
	}

	/// <summary>
	/// Language 1 calls buttFarsi and 2 calls buttTurki. Graphic 1, 2 and 3 call low, medium and
	/// good, and music 1 to 3 call buttMus1 to buttMus3. Any other value, including 0 from a
	/// missing key, calls nothing, so the menu keeps its scene state.
	/// </summary>
	public void SettingLoad()
	{
		SvLanguage = PlayerPrefs.GetInt ("SvLanguage");
		if(SvLanguage==1)
		{
			_scMenu.buttFarsi ();
		}
		if(SvLanguage==2)
		{
			_scMenu.buttTurki ();
		}
		SvGraphic = PlayerPrefs.GetInt ("SvGraphic");
		SvMusic = PlayerPrefs.GetInt ("SvMusic");
		SvGraphic = PlayerPrefs.GetInt ("SvGraphic");

		if(SvGraphic==1)
		{
			_scMenu.buttGrfLow ();
		}
		if(SvGraphic==2)
		{
			_scMenu.buttGrfMed ();
		}
		if(SvGraphic==3)
		{
			_scMenu.buttGrfGood ();
		}


		SvMusic = PlayerPrefs.GetInt ("SvMusic");
		if(SvMusic==1)
		{
			_scMenu.buttMus1 ();
		}
		if(SvMusic==2)
		{
			_scMenu.buttMus2 ();
		}
		if(SvMusic==3)
		{
			_scMenu.buttMus3 ();
		}
	}
    /// <summary>
    /// Started from Start, so settings are applied 1.5 s after the object starts.
    /// </summary>
    IEnumerator SettingLoadtimer() 
	{
		yield return new WaitForSeconds(1.5f);	
		SettingLoad();

	}

	/// <summary>
	/// Sets the flag to 1, the value Start reads back into SvPanelStarttxt on the next run.
	/// </summary>
	public void saveFristtxtpanel()	
	{
		
		SvPanelStarttxt = 1;
		PlayerPrefs.SetInt("SvPanelStarttxt", SvPanelStarttxt);
	}

    /// <summary>
    /// Stores the text typed into the menu name field.
    /// </summary>
    public void saveYourName()
    {
        PlayerPrefs.SetString("SvYourName", _scMenu.txtYourName.text);
    }
	/// <summary>
	/// Pushes the stored name into both menu text fields and the online player name in one step, so
	/// all three show the same value.
	/// </summary>
	public void loadYourName()
	{

		SvYourName =  PlayerPrefs.GetString ("SvYourName");
		_scMenu.txtYourName.text =SvYourName;
		_scMenu.txtYourName2.text =SvYourName;
		_scMenu._scOnline.playerName = SvYourName;
        
	}
	/// <summary>
	/// Stores the four reward counters taken from scMenu.
	/// </summary>
	public void saveReward() {
		PlayerPrefs.SetInt ("SVendNumber", _scMenu.endNumber);
		PlayerPrefs.SetInt ("SVscore", _scMenu.score);
		PlayerPrefs.SetInt ("SVsecFind", _scMenu.secFind);
		PlayerPrefs.SetInt ("SVgoldCup", _scMenu.goldCup);


	}
    /// <summary>
    /// All four values are copied into scMenu before checkGoldenCup runs, so that check sees the
    /// loaded values.
    /// </summary>
    public void LoadReward() {

		SVendNumber= PlayerPrefs.GetInt ("SVendNumber");
		SVscore= PlayerPrefs.GetInt ("SVscore");
		SVsecFind= PlayerPrefs.GetInt ("SVsecFind");
		SVgoldCup= PlayerPrefs.GetInt ("SVgoldCup");

		_scMenu.endNumber =SVendNumber;
		_scMenu.score =SVscore;
		_scMenu.secFind =SVsecFind;
		_scMenu.goldCup =SVgoldCup;
		_scMenu.checkGoldenCup();
		
    }
	/// <summary>
	/// Only stores the current SV fields; it reads nothing from the store.
	/// </summary>
	public void saveBuy() {
		PlayerPrefs.SetInt ("SVfullgame", SVfullgame);
		PlayerPrefs.SetInt ("SVwalkhelp", SVwalkhelp);


	}
    /// <summary>
    /// A value of 1 hides the related purchase UI: full game hides the buy wall and its button,
    /// walk help hides its own button.
    /// </summary>
    public void LoadBuy() {
		SVfullgame= PlayerPrefs.GetInt ("SVfullgame");
		SVwalkhelp= PlayerPrefs.GetInt ("SVwalkhelp");
		if(SVfullgame==1)
		{
			wallBuy.SetActive(false);
			buttBuyFull.SetActive(false);
		}
		if(SVwalkhelp==1)
		{
			buttBuyWlh.SetActive(false);
		}
		
    }

}
