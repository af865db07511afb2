/*
 * Runs the game's menu layer. Button handlers show and hide panels, apply language, mouse,
 * graphics and music choices, and pass saving and online entry to the scSave and scOnline
 * components. Before the story starts for the first time, a chain of setup panels runs (pftTxt,
 * pftTxt2, pftLanguage, pftGraphic), gated by scSave.SvPanelStarttxt. Ending progress lives in
 * endNumber, score, secFind and goldCup: the end-credits path calls rewardPanel to raise the
 * ending count and score, and cheakExtraPanel reads those counters to hide extras buttons.
 * Coroutines hide timed messages and the loading panel after fixed delays, and onlineAgain blocks
 * a second online entry until onlineEnterAgainTimer clears it.
 */
using UnityEngine;
using System.Collections;
using ControlFreak2;
using System.Net.NetworkInformation;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scMenu : MonoBehaviour
{
    public GameObject Bag;
    public scSave _scSave;
    public scBag _scBag;
    public scPlayer _scPlayer;
    public scOnline _scOnline;
    public AudioSource auBag;
    public GameObject camMain;
    public GameObject panelMainMenu;
    public GameObject panelSetting;
    public GameObject panelExtra;
    public GameObject panelHelp;
    public GameObject panelMaker;
	 public GameObject panelStore;
    public GameObject OnlineMap;
    public GameObject Panelpause;
    public GameObject PanelpauseOnline;
    public GameObject txtSaved;
    public GameObject bagFromUi;
    public AudioSource auEnterOnline;
	public AudioSource music3;
	public Text uiEndNumber;
	public Text uiEscore;
    public GameObject ad1_nfhm;
    //setting
    public GameObject buttFa;
    public GameObject imgFa;
    public GameObject buttTr;
    public GameObject imgTr;
    public GameObject DbuttFa;
    public GameObject DimgFa;
    public GameObject DbuttTr;
    public GameObject DimgTr;
    public GameObject buttMuLow;
    public GameObject buttMuStandard;
    public GameObject ButtMuFast;
    public GameObject imgMuLow;
    public GameObject imgMuStandard;
    public GameObject imgMuFast;
    public GameObject buttGfLow;
    public GameObject buttGfMed;
    public GameObject ButtGfGood;
    public GameObject imgGfLow;
    public GameObject imgGfMed;
    public GameObject imgGfGood;
    public GameObject Cam1;
    public GameObject Cam2;
    public GameObject Cam3;
    public GameObject Cam4;
    public GameObject Cam5;
    public GameObject Cam6;
    public GameObject Cam7;
    public GameObject Cam8;
    public GameObject Cam9;
    public GameObject Cam10;
    public GameObject Cam11;
    public GameObject Grees;
    public GameObject DbuttGfLow;
    public GameObject DbuttGfMed;
    public GameObject DButtGfGood;
    public GameObject DimgGfLow;
    public GameObject DimgGfMed;
    public GameObject DimgGfGood;
    public GameObject buttMu1;
    public GameObject buttMu2;
    public GameObject ButtMu3;
    public GameObject imgMu1;
    public GameObject imgMu2;
    public GameObject imgMu3;
    public AudioSource music1;
    public AudioSource music2;
    public GameObject pftTxt; //name
	public GameObject pftTxt2; //random online
    public GameObject pftLanguage; //wich language
    public GameObject pftGraphic; //wich graphic
    public Text textFromInput; //name for send in online
    public Text txtYourName;
    public Text txtYourName2;
    public GameObject PanelProfile;
    public GameObject PanelMassage;
    public GameObject panelSettingPage2;
	public GameObject panelListcheat;
    public Text cheatTxt;
	public AudioSource auFind;
    public GameObject panelMassage2;
    public AudioSource auEndTitr;
    public Animator AnimTitr;
    public GameObject titrText;
    public GameObject panelEndTitr;
    public GameObject imgL1;
    public GameObject imgL2;
    public GameObject imgL3;
    public GameObject imgL4;
    public GameObject imgL5;
    public GameObject imgL6;
    public GameObject imgL7;
    public GameObject imgL8;
    public GameObject imgL9;
    public GameObject imgL10;
    public GameObject imgL11;
    public GameObject panelLoading;
    public GameObject panelE1;
    public GameObject panelE6;
    public GameObject panelE11;
    public GameObject panelE2;
    public GameObject panelE7;
    public GameObject panelE3;
    public GameObject panelE8;
    public GameObject panelE4;
    public GameObject panelE9;
    public GameObject panelE5;
    public GameObject panelE10;
    public GameObject panelReward;
	/// <summary>
	/// Count of endings reached. cheakEndReward adds one per reward, and cheakExtraPanel and
	/// checkGoldenCup compare it against thresholds.
	/// </summary>
	public int endNumber;
	/// <summary>
	/// Running points total. Each ending adds 100, finishing the first-run setup adds 20 and the
	/// golden cup adds 500 once.
	/// </summary>
	public int score;
	public int secFind;
	/// <summary>
	/// Set to 1 by checkGoldenCup; while it is 1, later calls skip the 500-point bonus, so the
	/// bonus pays out only once.
	/// </summary>
	public int goldCup;
    public GameObject txtOpenSayad;
    public GameObject txtOpenTN;
    public GameObject fbutt1;
	public GameObject fbutt6;
	public GameObject fbutt11;
	public GameObject fbutt2;
	public GameObject fbutt7;
	public GameObject fbutt3;
	public GameObject fbutt8;
	public GameObject fbutt4;
	public GameObject fbutt9;
	public GameObject fbutt5;
	public GameObject fbutt10;
    public GameObject panelWlkHelp;
    public GameObject buttStopMusic3;
    public GameObject txtInternetDisconnect;
	/// <summary>
	/// Gate for BtnOnlineGame: true lets the player enter online mode, false shows panelMassage2
	/// instead; within this class only onlineEnterAgainTimer sets it back to true.
	/// </summary>
	bool onlineAgain = true;
    // Use this for initialization
    void Start()
    {
		
        Screen.sleepTimeout = 0;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;//طوره جلوگیری از خاموشیه صفحه اصلی اندروید
        music1.Play();
        panelMainMenu.SetActive(true);
        // Applies the low graphics preset at every start, so quality level, reflection probes and
        // Grees begin in the low state until another graphics button is pressed.
        buttGrfLow();

    }

    // Update is called once per frame
    void Update()
    {
        // Keyboard shortcuts read through CF2Input: B opens the bag after refreshing its contents,
        // 1 opens whichever pause panel fits the current mode, and releasing 2 opens the store.
        if (CF2Input.GetKeyDown(KeyCode.B))
        {
            _scBag.checkBage();
            Bag.SetActive(true);
            auBag.Play();
        }
        if (CF2Input.GetKeyDown(KeyCode.Alpha1))
        {
            btnOpenPauseMenu();
        }
		    if (CF2Input.GetKeyUp(KeyCode.Alpha2))
        {
            // This shortcut opens the store directly, without the connection check that BtnStore
            // runs.
            panelStore.SetActive(true);
        }
    }
    public void btnOpenBag()
    {
        // checkBage runs before the bag is shown so its images match the current contents;
        // btnCloseBag calls hideAllBageImage to clear them again.
        _scBag.checkBage();
        Bag.SetActive(true);
    }
    public void btnCloseBag()
    {
        _scBag.hideAllBageImage();
        Bag.SetActive(false);
    }
    public void btnOpenPauseMenu()
    {
        // Picks the pause panel by mode: PanelpauseOnline while scOnline reports an active online
        // game, Panelpause otherwise. Each has its own close handler, buttResumeOnline and
        // btnClosePauseMenu.
        if (_scOnline.activeOnlineGame == true)
        {
            PanelpauseOnline.SetActive(true);
        }
        else
        {
            Panelpause.SetActive(true);
        }
    }
    public void btnClosePauseMenu()
    {
        Panelpause.SetActive(false);
    }
    public void btnSave()
    {
        // Shows the saved notice, closes the pause panel and saves the game; timerbtnSave then
        // hides the notice after 3 seconds.
        txtSaved.SetActive(true);
        Panelpause.SetActive(false);
        _scSave.saveGame();
        StartCoroutine(timerbtnSave());
    }
    IEnumerator timerbtnSave()
    {
        yield return new WaitForSeconds(3);
        txtSaved.SetActive(false);
    }
    public void BtnGoMainMenu()
    {
        // Moves the player's fps object to scOnline's home trigger position and switches on the
        // menu camera before showing the main menu.
        _scOnline._scPlayer.fps.transform.position = _scOnline.playerHomeTrig.position;
        panelMainMenu.SetActive(true);
        _scOnline._scPlayer.camMenu.SetActive(true);
        Panelpause.SetActive(false);
    }
    public void BtnStroyGame()
    {
        // SvPanelStarttxt 0 means the first-run setup is unfinished, so the setup chain starts at
        // pftTxt. buttpftGraphic sets it to 1, and after that story mode loads the save straight
        // away.
        if (_scSave.SvPanelStarttxt == 0)
        {
            pftTxt.SetActive(true);
        }
        else
        {
            // Loads the save, turns off the menu camera and main menu, then shows the loading
            // panel with a random image.
            _scSave.loadGame();
            camMain.SetActive(false);
            panelMainMenu.SetActive(false);
            panelLoadingNG();
        }
    }
    public void BtnOnlineGame()
    {
		if (onlineAgain == true) {
			// Online play needs a player name. With an empty name only PanelMassage is shown;
			// buttProfile is where the name gets set.
			if (_scOnline.playerName == string.Empty) {
				PanelMassage.SetActive (true);
			} else {
				OnlineMap.SetActive (true);
				camMain.SetActive (false);
				panelMainMenu.SetActive (false);
				// DooAwake is called before DooEnterOnline. The bag UI is hidden and onlineAgain
				// is cleared, so a second press shows panelMassage2 until onlineEnterAgainTimer
				// runs out.
				_scOnline.DooAwake ();
				_scOnline.DooEnterOnline ();
				bagFromUi.SetActive (false);
				onlineAgain = false;
				auEnterOnline.Play ();
				music3.Play ();

			}
		} else if(onlineAgain == false) {
			panelMassage2.SetActive (true);
		}
            
    }
    //mainmenu b
    public void BtnMainmenuSetting()
    {
        panelSetting.SetActive(true);
    }
    public void BtnExtra()
    {
        panelExtra.SetActive(true);
        // Refreshes the counters, score texts and hidden buttons each time the extras panel opens.
        cheakExtraPanel();
    }
    public void BtnHelp()
    {
        panelHelp.SetActive(true);
    }
    public void BtnMaker()
    {
        panelMaker.SetActive(true);
    }
    public void BtnVote()
    {
        Application.OpenURL("https://myket.ir/app/com.examplestudio.lutiabad5");
    }
	public void BtnStore()
	{
		panelStore.SetActive(true);
		// The store opens first; the connection check may then show the disconnect notice on top
		// of it for 4 seconds.
		testConnectionForBuyPanel ();
	}
    public void btnExitOfGame()
    {
		Application.Quit ();
        
    }
	//close panel mainmenu
	public void btnCloseSetting()
	{
		panelSetting.SetActive(false);
	}
	public void btnCloseExtra()
	{
		panelExtra.SetActive(false);
	}
	public void btnCloseHelp()
	{
		panelHelp.SetActive(false);
	}
	public void btnCloseMaker()
	{
		panelMaker.SetActive(false);
	}
	public void btnCloseStore()
	{
		panelStore.SetActive(false);
	}
//links
	public void btnOtherGames()
	{
		Application.OpenURL("https://myket.ir/developer/dev-00000");
	}
	public void btnAd_nfhm()
	{
		Application.OpenURL("https://myket.ir/app/com.examplestudio.nfhm");
	}
	public void btnCloseAd1_nfhm()
	{
		ad1_nfhm.SetActive(false);
	}
	//settting b
	    public void buttFarsi()
    {
        // The language buttons work as a toggle: the chosen language's button is hidden and its
        // marker image shown, while the other button stays on offer. Language and SvLanguage both
        // get 1 here and 2 in buttTurki.
        buttFa.SetActive(false);
        buttTr.SetActive(true);
        imgFa.SetActive(true);
        imgTr.SetActive(false);
        _scPlayer.Language = 1;
        _scSave.SvLanguage = 1;
    }
    public void buttTurki()
    {
        buttTr.SetActive(false);
        buttFa.SetActive(true);
        imgTr.SetActive(true);
        imgFa.SetActive(false);
        _scPlayer.Language = 2;
        _scSave.SvLanguage = 2;
    }
    public void DbuttFarsi()
    {
        // Does what buttFarsi does, but on the D-prefixed set of language buttons. Both sets write
        // the same two fields, yet each set updates only its own buttons and images.
        DbuttFa.SetActive(false);
        DbuttTr.SetActive(true);
        DimgFa.SetActive(true);
        DimgTr.SetActive(false);
        _scPlayer.Language = 1;
        _scSave.SvLanguage = 1;
    }
    public void DbuttTurki()
    {
        DbuttTr.SetActive(false);
        DbuttFa.SetActive(true);
        DimgTr.SetActive(true);
        DimgFa.SetActive(false);
        _scPlayer.Language = 2;
        _scSave.SvLanguage = 2;
    }
    public void buttMuoLow()
    {
        // All three presets keep horizontal sensitivity at twice the vertical: 2/1 here, 4/2 for
        // standard and 6/3 for fast.
        _scPlayer._fps.mouseLook.XSensitivity = 2f;
        _scPlayer._fps.mouseLook.YSensitivity = 1f;
        buttMuLow.SetActive(false);
        imgMuLow.SetActive(true);
        buttMuStandard.SetActive(true);
        imgMuStandard.SetActive(false);
        ButtMuFast.SetActive(true);
        imgMuFast.SetActive(false);
    }
    public void buttMuoStandard()
    {
        _scPlayer._fps.mouseLook.XSensitivity = 4f;
        _scPlayer._fps.mouseLook.YSensitivity = 2f;
        buttMuLow.SetActive(true);
        imgMuLow.SetActive(false);
        buttMuStandard.SetActive(false);
        imgMuStandard.SetActive(true);
        ButtMuFast.SetActive(true);
        imgMuFast.SetActive(false);
    }
    public void buttMuoFast()
    {
        _scPlayer._fps.mouseLook.XSensitivity = 6f;
        _scPlayer._fps.mouseLook.YSensitivity = 3f;
        buttMuLow.SetActive(true);
        imgMuLow.SetActive(false);
        buttMuStandard.SetActive(true);
        imgMuStandard.SetActive(false);
        ButtMuFast.SetActive(false);
        imgMuFast.SetActive(true);
    }
    public void buttGrfLow()
    {
        // Each graphics preset shows the other two buttons and only its own marker image. It also
        // sets a quality level index (1, 2 or 5 in the project's quality list), handles reflection
        // probes on the eleven Cam objects, toggles Grees and records SvGraphic as 1, 2 or 3.
        buttGfLow.SetActive(false);
        imgGfLow.SetActive(true);
        buttGfMed.SetActive(true);
        imgGfMed.SetActive(false);
        ButtGfGood.SetActive(true);
        imgGfGood.SetActive(false);
		QualitySettings.SetQualityLevel(1);
        // GetComponent by string name finds an attached ReflectionProbe. The low and medium
        // presets remove the probes; only the good preset adds them.
        Destroy(Cam1.GetComponent("ReflectionProbe"));
        Destroy(Cam2.GetComponent("ReflectionProbe"));
        Destroy(Cam3.GetComponent("ReflectionProbe"));
        Destroy(Cam4.GetComponent("ReflectionProbe"));
        Destroy(Cam5.GetComponent("ReflectionProbe"));
        Destroy(Cam6.GetComponent("ReflectionProbe"));
        Destroy(Cam7.GetComponent("ReflectionProbe"));
        Destroy(Cam8.GetComponent("ReflectionProbe"));
        Destroy(Cam9.GetComponent("ReflectionProbe"));
        Destroy(Cam10.GetComponent("ReflectionProbe"));
        Destroy(Cam11.GetComponent("ReflectionProbe"));
        // Grees is hidden only on the low preset; medium and good show it.
        Grees.SetActive(false);
        _scSave.SvGraphic = 1;
    }
    public void buttGrfMed()
    {
        buttGfLow.SetActive(true);
        imgGfLow.SetActive(false);
        buttGfMed.SetActive(false);
        imgGfMed.SetActive(true);
        ButtGfGood.SetActive(true);
        imgGfGood.SetActive(false);
		QualitySettings.SetQualityLevel(2);
        Destroy(Cam1.GetComponent("ReflectionProbe"));
        Destroy(Cam2.GetComponent("ReflectionProbe"));
        Destroy(Cam3.GetComponent("ReflectionProbe"));
        Destroy(Cam4.GetComponent("ReflectionProbe"));
        Destroy(Cam5.GetComponent("ReflectionProbe"));
        Destroy(Cam6.GetComponent("ReflectionProbe"));
        Destroy(Cam7.GetComponent("ReflectionProbe"));
        Destroy(Cam8.GetComponent("ReflectionProbe"));
        Destroy(Cam9.GetComponent("ReflectionProbe"));
        Destroy(Cam10.GetComponent("ReflectionProbe"));
        Destroy(Cam11.GetComponent("ReflectionProbe"));
        Grees.SetActive(true);
        _scSave.SvGraphic = 2;
    }
    public void buttGrfGood()
    {
        buttGfLow.SetActive(true);
        imgGfLow.SetActive(false);
        buttGfMed.SetActive(true);
        imgGfMed.SetActive(false);
        ButtGfGood.SetActive(false);
        imgGfGood.SetActive(true);
		QualitySettings.SetQualityLevel(5);
        // AddComponent attaches a new ReflectionProbe to each Cam object on every press of this
        // button.
        Cam1.AddComponent<ReflectionProbe>();
        Cam2.AddComponent<ReflectionProbe>();
        Cam3.AddComponent<ReflectionProbe>();
        Cam4.AddComponent<ReflectionProbe>();
        Cam5.AddComponent<ReflectionProbe>();
        Cam6.AddComponent<ReflectionProbe>();
        Cam7.AddComponent<ReflectionProbe>();
        Cam8.AddComponent<ReflectionProbe>();
        Cam9.AddComponent<ReflectionProbe>();
        Cam10.AddComponent<ReflectionProbe>();
        Cam11.AddComponent<ReflectionProbe>();
        Grees.SetActive(true);
        _scSave.SvGraphic = 3;
    }
    public void DbuttGrfLow()
    {
        // Mirrors buttGrfLow on the D-prefixed button set, with the same quality level, probe
        // removal, Grees state and SvGraphic value.
        DbuttGfLow.SetActive(false);
        DimgGfLow.SetActive(true);
        DbuttGfMed.SetActive(true);
        DimgGfMed.SetActive(false);
        DButtGfGood.SetActive(true);
        DimgGfGood.SetActive(false);
		QualitySettings.SetQualityLevel(1);
        Destroy(Cam1.GetComponent("ReflectionProbe"));
        Destroy(Cam2.GetComponent("ReflectionProbe"));
        Destroy(Cam3.GetComponent("ReflectionProbe"));
        Destroy(Cam4.GetComponent("ReflectionProbe"));
        Destroy(Cam5.GetComponent("ReflectionProbe"));
        Destroy(Cam6.GetComponent("ReflectionProbe"));
        Destroy(Cam7.GetComponent("ReflectionProbe"));
        Destroy(Cam8.GetComponent("ReflectionProbe"));
        Destroy(Cam9.GetComponent("ReflectionProbe"));
        Destroy(Cam10.GetComponent("ReflectionProbe"));
        Destroy(Cam11.GetComponent("ReflectionProbe"));
        Grees.SetActive(false);
        _scSave.SvGraphic = 1;
    }
    public void DbuttGrfMed()
    {
        DbuttGfLow.SetActive(true);
        DimgGfLow.SetActive(false);
        DbuttGfMed.SetActive(false);
        DimgGfMed.SetActive(true);
        DButtGfGood.SetActive(true);
        DimgGfGood.SetActive(false);
		QualitySettings.SetQualityLevel(2);
        Destroy(Cam1.GetComponent("ReflectionProbe"));
        Destroy(Cam2.GetComponent("ReflectionProbe"));
        Destroy(Cam3.GetComponent("ReflectionProbe"));
        Destroy(Cam4.GetComponent("ReflectionProbe"));
        Destroy(Cam5.GetComponent("ReflectionProbe"));
        Destroy(Cam6.GetComponent("ReflectionProbe"));
        Destroy(Cam7.GetComponent("ReflectionProbe"));
        Destroy(Cam8.GetComponent("ReflectionProbe"));
        Destroy(Cam9.GetComponent("ReflectionProbe"));
        Destroy(Cam10.GetComponent("ReflectionProbe"));
        Destroy(Cam11.GetComponent("ReflectionProbe"));
        Grees.SetActive(true);
        _scSave.SvGraphic = 2;
    }
    public void DbuttGrfGood()
    {
        // Mirrors buttGrfGood on the D-prefixed button set.
        DbuttGfLow.SetActive(true);
        DimgGfLow.SetActive(false);
        DbuttGfMed.SetActive(true);
        DimgGfMed.SetActive(false);
        DButtGfGood.SetActive(false);
        DimgGfGood.SetActive(true);
		QualitySettings.SetQualityLevel(5);
        Cam1.AddComponent<ReflectionProbe>();
        Cam2.AddComponent<ReflectionProbe>();
        Cam3.AddComponent<ReflectionProbe>();
        Cam4.AddComponent<ReflectionProbe>();
        Cam5.AddComponent<ReflectionProbe>();
        Cam6.AddComponent<ReflectionProbe>();
        Cam7.AddComponent<ReflectionProbe>();
        Cam8.AddComponent<ReflectionProbe>();
        Cam9.AddComponent<ReflectionProbe>();
        Cam10.AddComponent<ReflectionProbe>();
        Cam11.AddComponent<ReflectionProbe>();
        Grees.SetActive(true);
        _scSave.SvGraphic = 3;
    }
    public void buttMus1()
    {
        buttMu1.SetActive(false);
        imgMu1.SetActive(true);
        buttMu2.SetActive(true);
        imgMu2.SetActive(false);
        ButtMu3.SetActive(true);
        imgMu3.SetActive(false);
        // music1 is started only when it is not already playing, so choosing option 1 again does
        // not restart the track from the beginning; music2 is stopped.
        if (!music1.isPlaying)
            music1.Play();
        music2.Stop();
        _scSave.SvMusic = 1;
    }
    public void buttMus2()
    {
        buttMu1.SetActive(true);
        imgMu1.SetActive(false);
        buttMu2.SetActive(false);
        imgMu2.SetActive(true);
        ButtMu3.SetActive(true);
        imgMu3.SetActive(false);
        // Option 2 plays music2 and stops music1. Option 3 stops both tracks, so SvMusic 3 means
        // no menu music.
        music2.Play();
        music1.Stop();
        _scSave.SvMusic = 2;
    }
    public void buttMus3()
    {
        buttMu1.SetActive(true);
        imgMu1.SetActive(false);
        buttMu2.SetActive(true);
        imgMu2.SetActive(false);
        ButtMu3.SetActive(false);
        imgMu3.SetActive(true);
        music1.Stop();
        music2.Stop();
        _scSave.SvMusic = 3;
    }
    public void buttDefault()
    {
        // Resets to Farsi, standard mouse speed, low graphics and music 1 by calling the same
        // handlers, so buttons and Sv fields update as if each had been pressed. Only the non-D
        // language and graphics buttons are updated.
        buttFarsi();
        buttMuoStandard();
        buttGrfLow();
        buttMus1();
    }
    public void buttSaveSetting()
    {
        // The setting handlers above set scSave fields but call no save themselves; this button
        // runs Settingsave.
        _scSave.Settingsave();
    }
    public void buttResumeOnline()
    {
        PanelpauseOnline.SetActive(false);
    }
    public void BtnGoMainMenuFromOnline()
    {
        PanelpauseOnline.SetActive(false);
        // Closes the online pause panel and leaves the exit from online mode to
        // scOnline.buttExitOnline.
        _scOnline.buttExitOnline();
    }
    public void	buttpftTxt()
    {
        // First-run chain: each button hides its panel and shows the next, going pftTxt → pftTxt2
        // → pftLanguage → pftGraphic and ending in buttpftGraphic.
        pftTxt.SetActive(false);
		pftTxt2.SetActive(true);
    }
	public void	buttpftTxt2()
	{
		pftTxt2.SetActive(false);
		pftLanguage.SetActive(true);
	}
    public void	buttpftLanguage()
    {
        pftGraphic.SetActive(true);
        pftLanguage.SetActive(false);
    }
    public void buttpftGraphic()
    {
        // Final first-run step. It saves the settings, sets SvPanelStarttxt to 1 and saves it so
        // BtnStroyGame skips the chain from then on, loads the game, adds 20 points and saves the
        // reward values before showing the loading panel.
        pftGraphic.SetActive(false);
        _scSave.Settingsave();
        _scSave.SvPanelStarttxt = 1;
        _scSave.saveFristtxtpanel();
        _scSave.loadGame();
        camMain.SetActive(false);
        panelMainMenu.SetActive(false);
        score += 20;
					_scSave.saveReward ();
            panelLoadingNG();
        
    }
    public void buttProfile()
    {
        // Copies the input text into both name labels and into scOnline.playerName, which
        // BtnOnlineGame checks for emptiness.
        txtYourName.text = textFromInput.text;
        txtYourName2.text = textFromInput.text;
        _scSave.saveYourName();
        _scOnline.playerName = textFromInput.text;
        PanelProfile.SetActive(false);
    }
    public void buttOpenPanelProfile()
    {
        PanelProfile.SetActive(true);
    }
    public void buttCloseMassagePanel()
    {
        PanelMassage.SetActive(false);
    }
    public void buttOpenSettingP2()
    {
        panelSettingPage2.SetActive(true);
    }
    public void buttCloseSettingP2()
    {
        panelSettingPage2.SetActive(false);
    }
	public void buttCloseListcheat()
	{
		panelListcheat.SetActive (false);
	}
    public void buttCheckCheat()
    {
        // Compares the typed text against four fixed codes. The checks are separate ifs, but one
        // text can equal at most one code, and every match plays auFind.
        if (cheatTxt.text == "listchmp")
        {
            panelListcheat.SetActive(true);
			auFind.Play ();
        }
        if (cheatTxt.text == "helpchmp")
        {
            // Sets a purchase flag, then saveBuy writes it and LoadBuy reads the purchase state
            // back in.
            _scSave.SVwalkhelp = 1;
            _scSave.saveBuy();
            _scSave.LoadBuy();
			auFind.Play ();
        }
        if (cheatTxt.text == "fullchmp")
        {
            _scSave.SVfullgame = 1;
            _scSave.saveBuy();
            _scSave.LoadBuy();
			auFind.Play ();
        }
		if (cheatTxt.text == "endchmp")
		{
			// Runs the same reward path as the end credits, which adds an ending and 100 points.
			rewardPanel ();
			auFind.Play ();
		}
    }
	public IEnumerator onlineEnterAgainTimer()
	{
		// Waits 300 seconds when scOnline.randonOneBigTime equals 10, otherwise 120, before
		// allowing online entry again.
		if (_scOnline.randonOneBigTime == 10)
		{
			yield return new WaitForSeconds (300f);
		}
		else 
		{
			yield return new WaitForSeconds (120f);
		}
		onlineAgain  = true;
	}
	public void buttCloseOnlineAgainPanel()
	{
		panelMassage2.SetActive (false);
	}
	public void endTitr()
	{
		// Starts the end credits: plays auEndTitr, shows the credits panel, fires the "move"
		// animation trigger, stops menu music and begins polling for the end of the audio.
		auEndTitr.Play ();
		panelEndTitr.SetActive (true);
		AnimTitr.SetTrigger ("move");
		music1.Stop ();
		music2.Stop ();
		StartCoroutine (endtittimer2 ());
	}
	public void btnMassEndTitr()
	{
		StartCoroutine (endtittimer ());
	}
	IEnumerator endtittimer()
	{
		// Shows titrText for 3 seconds. Repeated presses each start their own timer, and the first
		// timer to finish hides the text.
		titrText.SetActive (true);
		yield return new WaitForSeconds(3f);
		titrText.SetActive (false);
	}
	IEnumerator endtittimer2()
	{
		// Checks every 3 seconds. While auEndTitr still plays it starts a fresh copy of itself;
		// once the audio has stopped it hides the credits panel and opens the reward panel.
		// Example: with a 10-second track, the checks run at 3, 6, 9 and 12 seconds, and the
		// 12-second check is the first to find it stopped.
		yield return new WaitForSeconds(3f);
				if (!auEndTitr.isPlaying)
		{
			panelEndTitr.SetActive (false);
			rewardPanel ();
		} 
		else 
		{
			StartCoroutine (endtittimer2 ());
		}
	}
	void	hideallimgl()
	{
		// Hides all eleven loading images so that panelLoadingNG can show exactly one.
		imgL1.SetActive (false);
		imgL7.SetActive (false);
			imgL2.SetActive (false);
			imgL8.SetActive (false);
			imgL3.SetActive (false);
			imgL9.SetActive (false);
			imgL4.SetActive (false);
			imgL10.SetActive (false);
			imgL5.SetActive (false);
			imgL11.SetActive (false);
			imgL6.SetActive (false);
	}

	public void panelLoadingNG()
	{
		panelLoading.SetActive (true);
		// imgloadend closes the loading panel after 5 seconds, whichever image is shown.
		StartCoroutine (imgloadend ());
	// Random.Range with int arguments excludes the upper bound, so a runs from 1 to 11 and picks
	// one of imgL1 to imgL11. Example: a = 7 hides all images and shows imgL7.
	int a = Random.Range (1, 12);
		if (a == 1) {
			hideallimgl ();
			imgL1.SetActive (true);
		}
		if (a == 2) {
			hideallimgl ();
			imgL2.SetActive (true);
		}
		if (a == 3) {
			hideallimgl ();
			imgL3.SetActive (true);
		}
		if (a == 4) {
			hideallimgl ();
			imgL4.SetActive (true);
		}
		if (a == 5) {
			hideallimgl ();
			imgL5.SetActive (true);
		}
		if (a == 6) {
			hideallimgl ();
			imgL6.SetActive (true);
		}
		if (a == 7) {
			hideallimgl ();
			imgL7.SetActive (true);
		}
		if (a == 8) {
			hideallimgl ();
			imgL8.SetActive (true);
		}
		if (a == 9) {
			hideallimgl ();
			imgL9.SetActive (true);
		}
		if (a == 10) {
			hideallimgl ();
			imgL10.SetActive (true);
		}
		if (a == 11) {
			hideallimgl ();
			imgL11.SetActive (true);
		}
	}
	IEnumerator imgloadend()
	{
		yield return new WaitForSeconds(5f);
		panelLoading.SetActive (false);
	}
	public void btnSite()
	{
		Application.OpenURL ("http://examplestudio.example");
	}
	public void btnWeblog()
	{
		Application.OpenURL ("https://blog.examplestudio.example");
	}
	public void buttCloseE1()
	{
		// panelE1 to panelE11 each have a matching close handler here and an open handler below.
		panelE1.SetActive (false);
	}
	public void buttCloseE2()
	{
		panelE2.SetActive (false);
	}
	public void buttCloseE3()
	{
		panelE3.SetActive (false);
	}
	public void buttCloseE4()
	{
		panelE4.SetActive (false);
	}
	public void buttCloseE5()
	{
		panelE5.SetActive (false);
	}
	public void buttCloseE6()
	{
		panelE6.SetActive (false);
	}
	public void buttCloseE7()
	{
		panelE7.SetActive (false);
	}
	public void buttCloseE8()
	{
		panelE8.SetActive (false);
	}
	public void buttCloseE9()
	{
		panelE9.SetActive (false);
	}
	public void buttCloseE10()
	{
		panelE10.SetActive (false);
	}
	public void buttCloseE11()
	{
		panelE11.SetActive (false);
	}
	public void buttOpenE1()
	{
		panelE1.SetActive (true);
	}
	public void buttOpenE2()
	{
		panelE2.SetActive (true);
	}
	public void buttOpenE3()
	{
		panelE3.SetActive (true);
	}
	public void buttOpenE4()
	{
		panelE4.SetActive (true);
	}
	public void buttOpenE5()
	{
		panelE5.SetActive (true);
	}
	public void buttOpenE6()
	{
		panelE6.SetActive (true);
	}
	public void buttOpenE7()
	{
		panelE7.SetActive (true);
	}
	public void buttOpenE8()
	{
		panelE8.SetActive (true);
	}
	public void buttOpenE9()
	{
		panelE9.SetActive (true);
	}
	public void buttOpenE10()
	{
		panelE10.SetActive (true);
	}
	public void buttOpenE11()
	{
		panelE11.SetActive (true);
	}
	public void rewardPanel()
	{
		// Shows the reward panel and counts the ending; every call, including the cheat-code path,
		// adds one ending and 100 points.
		panelReward.SetActive (true);
			cheakEndReward ();
		}
	public void buttCloseRewardPanel()
	{
		panelReward.SetActive (false);
		// Hides both unlock notices so the next reward starts with neither shown, then saves the
		// reward values before delSaveStory runs.
		txtOpenSayad.SetActive (false);
		txtOpenTN.SetActive (false);
		_scSave.saveReward ();
		_scSave.delSaveStory ();
	}
	public void cheakExtraPanel()
	{
		// checkGoldenCup runs first, so a newly earned cup's 500 points are already in score when
		// the texts are written.
		checkGoldenCup ();
		// A leading space joined to an int gives text such as " 3".
		uiEndNumber.text = " "+ endNumber ;
		uiEscore.text = " "+ score;

		// Each extras button is hidden once its condition holds: fbutt11 by the golden cup, fbutt2
		// by secFind, and the rest by endNumber. Example: endNumber 3 hides fbutt1, fbutt3 and
		// fbutt4 and leaves fbutt5 to fbutt10. Nothing here shows a button again.
		if (goldCup == 1) {
			fbutt11.SetActive (false);
		} 

		if (secFind == 1) {
			fbutt2.SetActive (false);
		} 
		if (endNumber > 0) {
			fbutt1.SetActive (false);
		} 
		if (endNumber > 1) {
			fbutt3.SetActive (false);
		} 
		if (endNumber > 2) {
			fbutt4.SetActive (false);
		} 
		if (endNumber > 3) {
			fbutt5.SetActive (false);
		} 
		if (endNumber > 4) {
			fbutt6.SetActive (false);
		} 
		if (endNumber > 5) {
			fbutt7.SetActive (false);
		} 
		if (endNumber > 6) {
			fbutt8.SetActive (false);
		} 
		if (endNumber > 7) {
			fbutt9.SetActive (false);
		} 
		if (endNumber > 8) {
			fbutt10.SetActive (false);
		} 
		if (endNumber > 1) {
			fbutt3.SetActive (false);
		} 

	}
 public void checkGoldenCup()
	{
		// The cup needs more than 8 endings and secFind 1. Example: endNumber 9, secFind 1 and
		// goldCup 0 add 500 points and set goldCup to 1; a later call still activates jam and
		// saves, but adds no points.
		if (endNumber > 8 && secFind == 1) {
			if (goldCup == 0) {
				score += 500;
			}
			goldCup = 1;

			_scPlayer.jam.SetActive (true);
		
			_scSave.saveReward ();
		
		}
	}
	public void cheakEndReward()
	{
		// Each call counts one more ending and adds 100 points. Ending 1 shows txtOpenSayad,
		// endings 2 to 9 show txtOpenTN, and from the tenth ending on neither notice is shown.
		endNumber++;
		score += 100;
		if (endNumber == 1) {
			txtOpenSayad.SetActive (true);
		}
		if (endNumber == 2) {
			txtOpenTN.SetActive (true);
		}
		if (endNumber == 3) {
			txtOpenTN.SetActive (true);
		}
		if (endNumber == 4) {
			txtOpenTN.SetActive (true);
		}
		if (endNumber == 5) {
			txtOpenTN.SetActive (true);
		}
		if (endNumber == 6) {
			txtOpenTN.SetActive (true);
		}
		if (endNumber == 7) {
			txtOpenTN.SetActive (true);
		}
		if (endNumber == 8) {
			txtOpenTN.SetActive (true);
		}
		if (endNumber == 9) {
			txtOpenTN.SetActive (true);
		}
	}
    public void buttOpenwlkhelp()
    {
        panelWlkHelp.SetActive(true);
    }
    public void buttClosewlkhelp()
    {
        panelWlkHelp.SetActive(false);
    }
	public void buttStopMusi3()
    {
        // Stopping hides buttStopMusic3 and playing shows it again, so its visibility follows
        // whether music3 was last started or stopped here.
        buttStopMusic3.SetActive(false);
        music3.Stop();
    }
    public void buttPlayMusi3(){
        buttStopMusic3.SetActive(true);
        music3.Play();
    }
    public void testConnectionForBuyPanel()
    {
        
    // Asks scOnline to test the connection, then reads its connect flag. When the flag is false,
    // the disconnect notice shows for 4 seconds through testConnectionForBuyPanelTimer.
    _scOnline.testConnection();
            if (_scOnline.connect == false)
            {
                txtInternetDisconnect.SetActive(true);
                StartCoroutine(testConnectionForBuyPanelTimer());
            }
    }
    IEnumerator testConnectionForBuyPanelTimer()
    {
        yield return new WaitForSeconds(4);
        txtInternetDisconnect.SetActive(false);
    }
}
