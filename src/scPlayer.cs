/*
 * Runs the player character and the scripted story from one component. Each frame, Update turns
 * movement input into Animator bools and footstep or run sounds. A T press calls talk, which reads
 * the current trigger number from ft and from several separate trigger objects to choose a
 * conversation, pickup, door, ladder or other action. Conversations are coroutines: they lock
 * movement through startWait, switch between player and NPC cameras, and play a clip chosen by
 * Language. At the end they call stopWait and advance progress counters such as pirTalk. Pickups
 * write matching flags into _scBag and _scSave, and several triggers open the bag through _scMenu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Start caches the Animator from the same GameObject into Anim, and Update relies on it from the
/// first frame. Every conversation, lock and cooldown runs as a coroutine on this component and
/// shares its fields.
/// </summary>
public class scPlayer : MonoBehaviour
{    
    /// <summary>
    /// Two members of this controller are used here: Jumping gates the jump, sound and face-camera
    /// input, and stopMove is the movement lock that startWait and stopWait toggle.
    /// </summary>
    public UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController _fps;
    
    public UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController.MovementSettings _fpss;
    
    private Animator Anim;
    /// <summary>
    /// Each NPC animator gets its "isTalk" bool set to true for as long as that character's clip
    /// plays, and set back to false before the camera returns to the player.
    /// </summary>
    public Animator pAnim;
    public Animator bAnim;
    public Animator fAnim;
    public Animator hlAnim;
    public Animator sAnim;
    public Animator laderAnim;
    public Animator carAnim;
    public Animator animDorM;
    public Animator animDorS;
    public Animator animDorH;
    public Animator animDorG;
    public GameObject fps;
    /// <summary>
    /// Its trigNumber picks most branches in talk, and several branches can match the same number.
    /// A value of 0 matches no branch, so T does nothing there.
    /// </summary>
    public scFrontTest ft;
    /// <summary>
    /// Shown for exactly as long as the startWait lock is held.
    /// </summary>
    public GameObject cantDoo;
    public Transform pointLadertop;
    public Transform pointLaderdn;
    public Transform pointSayadHome;
    /// <summary>
    /// Story progress counters, set only when a conversation coroutine finishes. pirTalk goes 0 to
    /// 1 (timer1) and then to 2 (timer3). babaTalk, farmanTalk and halvaTalk go 0 to 1. hasanTalk
    /// goes 0 to 1 (timer6) and then to 2 (timer7).
    /// </summary>
    public int pirTalk=0;
    public int babaTalk = 0;
    public int farmanTalk = 0;
    public int halvaTalk = 0;
    public int hasanTalk = 0;
    public GameObject naame;
    public GameObject kalon1;
    public GameObject kalon2;
    public GameObject achar;
    public GameObject falake;
    public GameObject bluk;
    public GameObject jak;
    public GameObject battery;
    public scBag _scBag;
    public GameObject hasanSitModel;
    public GameObject hasanTalkModel;
    public GameObject car1;
    public GameObject car2;
    public GameObject houseEndTrig;
    public scMenu _scMenu;
    public scSave _scSave;
    public GameObject light1;
    public GameObject light2;
    public GameObject light3;
    public GameObject pirStand;
    public GameObject pirSit;
    public GameObject pirDancing;
    public GameObject demoDanceTrig;
    public GameObject baybay;
    public GameObject panelSayad;
    public GameObject buttStalking;
    public scUpfalake _scUpfalake;
    public scTrigNameTake _scTrigNameTake;
    public scTrigJak _scTrigJak;
    /// <summary>
    /// Each once flag lets one pickup branch in talk run a single time. They start true every time
    /// the component is created.
    /// </summary>
    private bool once1 = true;
    private bool once2 = true;
    private bool once3 = true;
    private bool once4 = true;
    private bool once5 = true;
    private bool once6 = true;
    private bool once7 = true;
    private bool once8 = true;
    /// <summary>
    /// Set by triggers 38 and 39. The secret animation and reward fire only when both are true.
    /// </summary>
    public bool secValue1;
    public bool secValue2;
    public GameObject value1;
    public GameObject value2;
    public Animator secAnim;
    public scTrigSec _scTrigSec;
    /// <summary>
    /// 0 means the door's open branch can still fire. After the open trigger plays, the value
    /// becomes 1, so the door animation plays only once.
    /// </summary>
    private int dorOnce1 = 0;
    private int dorOnce2 = 0;
    private int dorOnce3 = 0;
    private int dorOnce4 = 0;
    private int dorOnce5 = 0;
    public scTrigMap _scTrigMap;
    public GameObject jam;
    public scPg _scPg;
    public GameObject camTalk;
    public GameObject camNear;
    public GameObject camMain;
    public GameObject camPir;
    public GameObject camBaba;
    public GameObject camNaame;
    public GameObject camFarman;
    public GameObject camHalva;
    public GameObject camHasan;
    public GameObject camLader;
    public GameObject camPlayName;
    public GameObject camGate;
    public GameObject camJuy;
    public GameObject camCarView;
    public GameObject camMap;
    public GameObject camDance;
    public GameObject camLuti;
    public GameObject camSayad;
    public GameObject camMenu;
    public GameObject camFace;
    public GameObject camSec;
    public AudioSource auLaterReady;
    public AudioSource auLaterTaek;
    public AudioSource auLader;
    public AudioSource auTaek;
    public AudioSource auBattery;
    public AudioSource auElectric;
    public AudioSource auCar;
    public AudioSource auFalake;
    public AudioSource auDor;
    public AudioSource auDorMetal;
    public AudioSource auDorLock;
    public AudioSource auValue;
    public AudioSource aukhish;
    public AudioSource auStep;
    public AudioSource auRun;
    public AudioSource auJump;
    /// <summary>
    /// 1 picks the auT/auP/auB/... clips and 2 picks the aua... clips. With any other value, most
    /// conversations play no voice but still run their timings. In lkmtimer, every value other than
    /// 1 picks an alk clip.
    /// </summary>
    public int Language=1;
    public AudioSource auT2;
    public AudioSource auT3;
    public AudioSource auT4;
    public AudioSource auT5;
    public AudioSource auT6;
    public AudioSource auT7;
    public AudioSource auT8;
    public AudioSource auT9;
    public AudioSource auT10;
    public AudioSource auT11;
    public AudioSource auT12;
    public AudioSource auT13;
    public AudioSource auT14;
    public AudioSource auT15;
    public AudioSource auT16;
    public AudioSource auT17;
    public AudioSource auT18;
    public AudioSource auT19;
    public AudioSource auT20;
    public AudioSource auT21;
    public AudioSource auT22;
    public AudioSource auT23;
    public AudioSource auT24;
    public AudioSource auT25;
    public AudioSource auT26;
    public AudioSource auT27;
    public AudioSource auT28;
    public AudioSource auT29;
    public AudioSource auT30;
    public AudioSource auT31;
    public AudioSource auT32;
    public AudioSource auT33;
    public AudioSource auT34;
    public AudioSource auT35;
    public AudioSource auT36;
    public AudioSource auT37;
    public AudioSource auT38;
    public AudioSource auP1;
    public AudioSource auP2;
    public AudioSource auP3;
    public AudioSource auP4;
    public AudioSource auB1;
    public AudioSource auB2;
    public AudioSource auB3;
    public AudioSource auF1;
    public AudioSource auF2;
    public AudioSource auF3;
    public AudioSource auHL1;
    public AudioSource auHL2;
    public AudioSource auH1;
    public AudioSource auH2;
    public AudioSource auH3;
    public AudioSource auH4;
    public AudioSource auH5;
    public AudioSource auL1;
    public AudioSource auS1;
    public AudioSource auS2;
    public AudioSource auS3;
    public AudioSource auS4;
    public AudioSource auS5;
    public AudioSource auS6;
    public AudioSource auS7;
    public AudioSource auS8;
    public AudioSource auS9;
    public AudioSource auaT2;
    public AudioSource auaT3;
    public AudioSource auaT4;
    public AudioSource auaT5;
    public AudioSource auaT6;
    public AudioSource auaT7;
    public AudioSource auaT8;
    public AudioSource auaT9;
    public AudioSource auaT10;
    public AudioSource auaT11;
    public AudioSource auaT12;
    public AudioSource auaT13;
    public AudioSource auaT14;
    public AudioSource auaT15;
    public AudioSource auaT16;
    public AudioSource auaT17;
    public AudioSource auaT18;
    public AudioSource auaT19;
    public AudioSource auaT20;
    public AudioSource auaT21;
    public AudioSource auaT22;
    public AudioSource auaT23;
    public AudioSource auaT24;
    public AudioSource auaT25;
    public AudioSource auaT26;
    public AudioSource auaT27;
    public AudioSource auaT28;
    public AudioSource auaT29;
    public AudioSource auaT30;
    public AudioSource auaT31;
    public AudioSource auaP1;
    public AudioSource auaP2;
    public AudioSource auaP3;
    public AudioSource auaP4;
    public AudioSource auaB1;
    public AudioSource auaB2;
    public AudioSource auaB3;
    public AudioSource auaF1;
    public AudioSource auaF2;
    public AudioSource auaF3;
    public AudioSource auaHL1;
    public AudioSource auaHL2;
    public AudioSource auaH1;
    public AudioSource auaH2;
    public AudioSource auaH3;
    public AudioSource auaH4;
    public AudioSource auaH5;
    public AudioSource auaL1;
    /// <summary>
    /// Each numbered flag is true while its timer8x coroutine is running. It is cleared when that
    /// coroutine ends, or by StopSayad and StopStalking. sayadTalkAnimManag reads all of them to
    /// decide whether to add gesture triggers.
    /// </summary>
    private bool sayadIsTalking=false;
    private bool sayadIsTalking1 = false;
    private bool sayadIsTalking2 = false;
    private bool sayadIsTalking3 = false;
    private bool sayadIsTalking4 = false;
    private bool sayadIsTalking5 = false;
    private bool sayadIsTalking6 = false;
    private bool sayadIsTalking7 = false;
    /// <summary>
    /// Holds the last roll in sayadTalkAnimManag, from 0 to 2.
    /// </summary>
    private int strandom;
    /// <summary>
    /// lutiTalking is true for the whole luti conversation. lutiCanTalk is false for 120 s after it
    /// starts, peopleCanTalk is false for 20 s after a short filler exchange, and lkplay is false
    /// for 8 s after each lutiMachin use.
    /// </summary>
    public bool lutiTalking=false;
    private bool lutiCanTalk = true;
    private bool peopleCanTalk = true;
    private bool lkplay = true;
    public AudioSource lk1;
    public AudioSource lk2;
    public AudioSource lk3;
    public AudioSource lk4;
    public AudioSource lk5;
    public AudioSource lk6;
    public AudioSource lk7;
    public AudioSource lk8;
    public AudioSource lk9;
    public AudioSource lk10;
    public AudioSource lk11;
    public AudioSource lk12;
    public AudioSource lk13;
    public AudioSource lk14;
    public AudioSource lk15;
    public AudioSource lk16;
    public AudioSource lk17;
    public AudioSource lk18;
    public AudioSource lk19;
    public AudioSource lk20;
    public AudioSource lk21;
    public AudioSource lk22;
    public AudioSource lk23;
    public AudioSource lk24;
    public AudioSource lk25;
    public AudioSource lk26;
    public AudioSource alk1;
    public AudioSource alk2;
    public AudioSource alk3;
    public AudioSource alk4;
    public AudioSource alk5;
    public AudioSource alk6;
    public AudioSource alk7;
    public AudioSource alk8;
    public AudioSource alk9;
    public AudioSource alk10;
    public AudioSource alk11;
    public AudioSource alk12;
    public AudioSource alk13;
    public AudioSource alk14;
    public AudioSource alk15;
    public AudioSource alk16;
    public AudioSource alk17;
    public AudioSource alk18;
    public AudioSource alk19;
    public AudioSource alk20;
    public AudioSource alk21;
    public AudioSource alk22;
    public AudioSource alk23;
    public AudioSource alk24;
    public AudioSource alk25;
    /// <summary>
    /// Played on every accepted lutiMachin use, before the random voice line.
    /// </summary>
    public AudioSource lkmk;
    public AudioSource auError;

    void Start()
    {
        // Sets the resting pose once; after that, only animStopTalk sets isIdle back to true.
        Anim = GetComponent<Animator>();        
        Anim.SetBool("isIdle", true);
    }

    void Update()
    {       
        // The sign of the vertical axis picks forward or backward walking. Each branch clears the
        // opposite bool, so isWalk and isWalkb are never both true after this frame.
        if (ControlFreak2.CF2Input.GetAxis("Vertical") > 0f)
        {
            Anim.SetBool("isWalk", true); Anim.SetBool("isWalkb", false);
        }
        if (ControlFreak2.CF2Input.GetAxis("Vertical") < 0f)
        {
            Anim.SetBool("isWalkb", true); Anim.SetBool("isWalk", false);
        }
        // isRun is set only on the frame LeftShift goes down. If the axis returns to zero while
        // shift is held, the block below clears isRun, and it stays false until shift is pressed
        // again.
        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.LeftShift))
        {
            Anim.SetBool("isRun", true);
        }
        if (ControlFreak2.CF2Input.GetKeyUp(KeyCode.LeftShift))
        {
            Anim.SetBool("isRun", false);
        }
        // At rest, all walking and running bools are cleared and both loops are stopped. This is
        // the only place the step and run sounds stop other than jumping and the swap between
        // them.
        if (ControlFreak2.CF2Input.GetAxis("Vertical") == 0f)
        {
            Anim.SetBool("isWalk", false); Anim.SetBool("isWalkb", false); Anim.SetBool("isRun", false); 
            auRun.Stop(); auStep.Stop();
        }
        // Both loops are stopped every frame while airborne. The play branches below also require
        // Jumping to be false, so neither sound restarts until landing.
        if (_fps.Jumping)
        {
            auRun.Stop();
            auStep.Stop();
        }
        // The jump trigger and sound fire only from the ground, so a press in mid-air does
        // nothing.
        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Space)&&_fps.Jumping==false)
        {
            Anim.SetTrigger("isJump");
            auJump.Play();
        }
        // The face camera shows only while 3 is held. The release is checked even mid-jump, so it
        // always turns off.
        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Alpha3) && _fps.Jumping == false)
        {
            camFace.SetActive(true);
        }
        if (ControlFreak2.CF2Input.GetKeyUp(KeyCode.Alpha3))
        {
            camFace.SetActive(false);
        }
        // The isPlaying test keeps the step clip from restarting each frame. Stopping auRun here
        // makes only one movement sound play when running ends but walking continues.
        if(Anim.GetBool("isWalk") && Anim.GetBool("isRun")==false && !auStep.isPlaying && _fps.Jumping == false)
        {
            auStep.Play();
            if (auRun.isPlaying)
            {
                auRun.Stop();
            }
        }
        if (Anim.GetBool("isWalkb") && Anim.GetBool("isRun") == false && !auStep.isPlaying && _fps.Jumping == false)
        {
            auStep.Play();
            if (auRun.isPlaying)
            {
                auRun.Stop();
            }
        }
        // The run loop needs only isRun, not a walking bool. It replaces the step clip while shift
        // stays active.
        if (Anim.GetBool("isRun")  && !auRun.isPlaying && _fps.Jumping == false)
        {
            auRun.Play();
            if (auStep.isPlaying)
            {
                auStep.Stop();
            }
        }
        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.T))
        {
            talk();
        }
    }

    /// <summary>
    /// The lock is a single bool with no count. If two locking coroutines overlap, the first one to
    /// call stopWait frees movement while the other is still running.
    /// </summary>
    public void startWait()
    {
        cantDoo.SetActive(true);
        _fps.stopMove = true;
    }

    public void stopWait()
    {
        cantDoo.SetActive(false);
        _fps.stopMove = false;
    }

    /// <summary>
    /// Triggers the pick-up animation and holds a 3-second lock through waitForDoo3sec. isIdle is
    /// cleared here and comes back only through animStopTalk.
    /// </summary>
    public void takeAnim()
    {        
        StartCoroutine(waitForDoo3sec());
        Anim.SetBool("isWalk", false); Anim.SetBool("isRun", false); Anim.SetBool("isIdle", false);
        Anim.SetTrigger("isTek");
    }
    /// <summary>
    /// Same as takeAnim but with the low pick-up trigger "isDnTek", used for items near the ground.
    /// </summary>
    public void dntakeAnim()
    {
        StartCoroutine(waitForDoo3sec());
        Anim.SetBool("isWalk", false); Anim.SetBool("isRun", false); Anim.SetBool("isIdle", false);
        Anim.SetTrigger("isDnTek");
    }

    /// <summary>
    /// Plays the ladder animation under a 4-second lock with camLader shown. The player's position
    /// is changed separately, and at once, by talk.
    /// </summary>
    private void animladerUp()
    {
        StartCoroutine(waitForDoo4sec());
        laderAnim.SetTrigger("isUp");
    }

    private void animladerDn()
    {
        StartCoroutine(waitForDoo4sec());
        laderAnim.SetTrigger("isDn");
    }

    /// <summary>
    /// camTalkActive and camMainActive are the only helpers that switch off every NPC camera. The
    /// per-NPC helpers turn off just the main, near and talk cameras, so an NPC camera stays on
    /// until one of these two runs.
    /// </summary>
    private void camTalkActive()
    {
        camSayad.SetActive(false);
        camHasan.SetActive(false);
        camHalva.SetActive(false);
        camFarman.SetActive(false);
        camBaba.SetActive(false);
        camPir.SetActive(false);
        camMain.SetActive(false);
        camNear.SetActive(false);
        camTalk.SetActive(true);
    }

    private void camMainActive()
    {
        camSayad.SetActive(false);
        camHasan.SetActive(false);
        camHalva.SetActive(false);
        camFarman.SetActive(false);
        camBaba.SetActive(false);
        camPir.SetActive(false);
        camMain.SetActive(true);
        camNear.SetActive(false);
        camTalk.SetActive(false);
    }

    /// <summary>
    /// Switches to the NPC close-up. The other NPC cameras are left as they are; this is harmless
    /// because each conversation only ever alternates one NPC camera with camTalkActive.
    /// </summary>
    private void camPirActive()
    {        
        camMain.SetActive(false);
        camNear.SetActive(false);
        camTalk.SetActive(false);
        camPir.SetActive(true);
    }

    private void camBabaActive()
    {
        camMain.SetActive(false);
        camNear.SetActive(false);
        camTalk.SetActive(false);
        camBaba.SetActive(true);
    }

    private void camFarmanActive()
    {
        camMain.SetActive(false);
        camNear.SetActive(false);
        camTalk.SetActive(false);
        camFarman.SetActive(true);
    }

    private void camHalvaActive()
    {
        camMain.SetActive(false);
        camNear.SetActive(false);
        camTalk.SetActive(false);
        camHalva.SetActive(true);
    }

    private void camHasanActive()
    {
        camMain.SetActive(false);
        camNear.SetActive(false);
        camTalk.SetActive(false);
        camHasan.SetActive(true);
    }

    private void camSayadActive()
    {        
        camMain.SetActive(false);
        camNear.SetActive(false);
        camTalk.SetActive(false);
        camSayad.SetActive(true);
    }

    /// <summary>
    /// Clears movement bools and the idle pose so the talk trigger isn't overridden by a walk state
    /// left over from before the lock.
    /// </summary>
    private void animStartTalk()
    {        
        Anim.SetBool("isWalk", false); Anim.SetBool("isRun", false); Anim.SetBool("isIdle", false);
        Anim.SetTrigger("isTalk");
    }

    /// <summary>
    /// Only restores isIdle. The talk trigger itself is consumed by the Animator.
    /// </summary>
    private void animStopTalk()
    {
        Anim.SetBool("isIdle", true);
    }

    /// <summary>
    /// Called on each T press. Every branch is tested in turn against the state at the moment of
    /// the press. The progress counters (pirTalk, babaTalk and the rest) are only advanced at the
    /// end of each coroutine, not here, so a story conversation starts only while movement is free;
    /// else a second press during it would start it again. The story order is pir, then baba, then pir
    /// with the naame, then farman, then halva, then hasan, and hasan again once the car has its
    /// battery, gos and tire.
    /// </summary>
    public void talk()
    {        
        // The branches that follow are independent if statements, not else-if. For example, at
        // trigger 1 timer1 needs pirTalk 0 and timer3 needs pirTalk 1, so only one of them can
        // start per press.
        if (ft.trigNumber == 1 && pirTalk == 0 && !_fps.stopMove)
        {
            StartCoroutine(timer1());
        }
        // The second pir conversation also needs the naame taken. takeNaame becomes 1 at trigger
        // 11 and is set back to 0 by timer3 itself.
        if (ft.trigNumber == 1 && babaTalk == 1 && pirTalk == 1 && _scBag.takeNaame == 1 && !_fps.stopMove)
        {
            StartCoroutine(timer3());
        }
        // Trace at trigger 2: pirTalk 1 with babaTalk 0 starts timer2. pirTalk 0 or 2 gives the
        // short filler below. pirTalk 1 with babaTalk 1 matches neither branch, so the press does
        // nothing.
        if (ft.trigNumber == 2 && pirTalk == 1 && babaTalk == 0 && !_fps.stopMove)
        {
            StartCoroutine(timer2());
        }
        // Filler exchanges ignore stopMove and rely on peopleCanTalk instead. StartCoroutine runs
        // peopleTimer up to its first yield right away, so peopleCanTalk is already false before
        // any later filler test in this same call.
        if (ft.trigNumber == 2 && pirTalk != 1 && peopleCanTalk)
        {
            StartCoroutine(timer2f());
            StartCoroutine(peopleTimer());
        }
        if (ft.trigNumber == 3 && pirTalk == 2 && farmanTalk == 0 && !_fps.stopMove)
        {
            StartCoroutine(timer4());
        }
        // This branch and the next use the same filler at trigger 3. If both conditions held, only
        // the first would start, because peopleTimer has already cleared peopleCanTalk.
        if (ft.trigNumber == 3 && pirTalk != 2 && peopleCanTalk)
        {
            StartCoroutine(timer4f());
            StartCoroutine(peopleTimer());
        }
        if (ft.trigNumber == 3 && farmanTalk != 0 && peopleCanTalk)
        {
            StartCoroutine(timer4f());
            StartCoroutine(peopleTimer());
        }
        if (ft.trigNumber == 4 && farmanTalk == 1 && halvaTalk == 0 && !_fps.stopMove)
        {
            StartCoroutine(timer5());
        }
        // Trigger 4 mirrors trigger 3. The filler plays before farman's conversation is done and
        // again after halva's is done.
        if (ft.trigNumber == 4 && farmanTalk != 1 && peopleCanTalk)
        {
            StartCoroutine(timer5f());
            StartCoroutine(peopleTimer());
        }
        if (ft.trigNumber == 4 && halvaTalk != 0 && peopleCanTalk)
        {
            StartCoroutine(timer5f());
            StartCoroutine(peopleTimer());
        }

        if (ft.trigNumber == 5 && halvaTalk == 1 && hasanTalk == 0 && !_fps.stopMove)
        {
            StartCoroutine(timer6());
        }
        // The second hasan conversation needs the car's battery, gos and tire flags from the bag,
        // and hasanTalk still at 1.
        if (ft.trigNumber == 5 && _scBag.carHasBattery && _scBag.carHasGos && _scBag.carHasTire && hasanTalk == 1 && !_fps.stopMove)
        {
            StartCoroutine(timer7());
        }
        // timer8 never calls stopWait, so stopMove stays true and blocks this branch until
        // StopSayad frees movement.
        if (ft.trigNumber == 6 && !_fps.stopMove)
        {
            StartCoroutine(timer8());
        }

        //Others
        if (_scTrigNameTake.trigNumber == 11 && once1)
        {
            takeAnim();
            auLaterTaek.Play();
            naame.SetActive(false);
            // Setting takeNaame to 1 unlocks timer3 at trigger 1. SVname records the pickup in the
            // save object. The name trigger's own number is then zeroed.
            _scBag.takeNaame = 1;
            _scSave.SVname = 1;
            _scTrigNameTake.trigNumber = 0;
            once1 = false;
    
        }

        // Pickups gated on hasanTalk == 1 (triggers 12, 14, 15, 21, 22 and 27, plus the bag at 26)
        // are only possible between the end of timer6 and the end of timer7, which sets hasanTalk
        // to 2.
        if (ft.trigNumber == 12 && hasanTalk == 1 && once2)
        {
            takeAnim();
            auTaek.Play();
            kalon1.SetActive(false);
            _scBag.takeKalonmpty = 1;
            _scSave.SVkalonmpty = 1;
            once2 = false;
        }

        // Trigger 13 opens the bag on every press, with no condition.
        if (ft.trigNumber == 13)
        {
            _scMenu.btnOpenBag();
        }

        if (ft.trigNumber == 14 && hasanTalk == 1 && once3)
        {
            dntakeAnim();
            auTaek.Play();
            achar.SetActive(false);
            _scBag.takeAchar = 1;
            _scSave.SVachar = 1;
            once3 = false;
        }

        if (ft.trigNumber == 15 && hasanTalk == 1 && once4)
        {
            takeAnim();
            falake.SetActive(false);
            auFalake.Play();
            _scBag.takeFalake = 1;
            _scSave.SVfalake = 1;
            once4 = false;
        }
        // This bag opening is read from its own trigger object rather than ft.
        if (_scUpfalake.trigNumber == 16)
        {
            _scMenu.btnOpenBag();
        }
        // The filled kalon can be taken only once the bag reports existFullKalon as 1.
        if (ft.trigNumber == 17 && _scBag.existFullKalon==1 && once5)
        {
            takeAnim();
            auTaek.Play();
            kalon2.SetActive(false);
            _scBag.takeKalonfull = 1;
            _scSave.SVkalonfull = 1;
            once5 = false;
        }

        // Here, and at triggers 26 and 28, the bag opens only while the matching car flag is still
        // false. Once that part is fitted, the press does nothing.
        if (ft.trigNumber == 18 && _scBag.carHasGos==false)
        {
            _scMenu.btnOpenBag();
        }

        // The player is moved to the top point right away, while the ladder animation and camera
        // play out over the 4-second lock. Trigger 20 does the same downward.
        if (ft.trigNumber == 19)
        {
            animladerUp();
            auLader.Play();
            fps.transform.position = pointLadertop.position;
        }

        if (ft.trigNumber == 20)
        {
            animladerDn();
            auLader.Play();
            fps.transform.position = pointLaderdn.position;
        }

        if (ft.trigNumber == 22 && hasanTalk == 1 && once6)
        {
            dntakeAnim();
            auTaek.Play();
            bluk.SetActive(false);
            _scBag.takeBluk = 1;
            _scSave.SVbluk = 1;
            once6 = false;
        }

        // Triggers 23 and 24 open the bag only while the bag's existBluk or existTirGary value is
        // still 0.
        if (ft.trigNumber == 23 && _scBag.existBluk == 0)
        {
            _scMenu.btnOpenBag();
        }

        if (ft.trigNumber == 24 && _scBag.existTirGary == 0)
        {
            _scMenu.btnOpenBag();
        }

        if (ft.trigNumber == 21 && hasanTalk == 1 && once7)
        {
            dntakeAnim();
            jak.SetActive(false);
            auTaek.Play();
            _scBag.takeJak = 1;
            _scSave.SVjak = 1;
            once7 = false;
        }

        if (_scTrigJak.trigNumber == 25)
        {
            _scMenu.btnOpenBag();
        }

        if (ft.trigNumber == 26 && hasanTalk == 1 && _scBag.carHasTire==false)
        {
            _scMenu.btnOpenBag();
        }

        // Taking the battery needs SVbattery still 0 in the save object as well as once8. It also
        // switches off the three lights and stops the electric hum.
        if (ft.trigNumber == 27 && hasanTalk == 1 && _scSave.SVbattery == 0 && once8)
        {
            takeAnim();
            battery.SetActive(false);
            light1.SetActive(false);
            light2.SetActive(false);
            light3.SetActive(false);
            auBattery.Play();
            if (Language == 1)
            {
                auT24.Play();
            }
            if (Language == 2)
            {
                auaT24.Play();
            }
            auElectric.Stop();            
            _scBag.takeBattery = 1;
            _scSave.SVbattery = 1;
            once8 = false;
        }

        if (ft.trigNumber == 28 && _scBag.carHasBattery == false)
        {
            _scMenu.btnOpenBag();
        }

        // Shows the map camera for 4 seconds under a movement lock. The map trigger's number is
        // not reset, so each press replays it.
        if (_scTrigMap.trigNumber == 30)
        {
            StartCoroutine(viewMap());
        }

        // Gated only by lutiCanTalk, which luti clears for 120 s from its start. stopMove is not
        // checked.
        if (ft.trigNumber == 31 && lutiCanTalk)
        {
            StartCoroutine(luti());
        }

        if (ft.trigNumber == 32 && dorOnce1==0)
        {
            animDorM.SetTrigger("isDorM");
            auDor.Play();
            dorOnce1 = 1;
        }

        // This door opens once _scMenu.endNumber is above 0. At 0, only the locked sound plays and
        // dorOnce2 stays 0, so it can still open later.
        if (ft.trigNumber == 33 && dorOnce2 == 0)
        {
            if (_scMenu.endNumber > 0)
            {
                animDorS.SetTrigger("isDor");
                auDor.Play();
                dorOnce2 = 1;
            }

            if(_scMenu.endNumber==0)
            {
                auDorLock.Play();
            }            
        }

        if (ft.trigNumber == 34 && dorOnce3 == 0)
        {
            animDorH.SetTrigger("isDor");
            auDor.Play();
            dorOnce3 = 1;
        }

        // Triggers 35 and 37 only ever play the locked sound.
        if (ft.trigNumber == 35)
        {
            auDorLock.Play();
        }

        if (ft.trigNumber == 36 && dorOnce4 == 0)
        {
            animDorG.SetTrigger("isDor");
            auDorMetal.Play();
            dorOnce4 = 1;
        }

        if (ft.trigNumber == 37)
        {
            auDorLock.Play();
        }

        // There is no once guard, so each press replays the take animation and sound. Worked
        // example: with score 1000, taking value2 and then value1 triggers goup and gives 1250.
        // Pressing either again fires goup and saveReward again, but secFind is already 1, so the
        // score stays 1250.
        if (ft.trigNumber == 38)
        {
            takeAnim();
            auValue.Play();
            secValue1 = true;
            value1.SetActive(false);
            if (secValue1 && secValue2)
            {
                secAnim.SetTrigger("goup"); aukhish.Play();
                if (_scMenu.secFind == 0)
                {
                    _scMenu.score += 250;
                }
                _scMenu.secFind = 1;
                _scSave.saveReward();
            }
        }

        if (ft.trigNumber == 39)
        {
            takeAnim();
            auValue.Play();
            secValue2 = true;
            value2.SetActive(false);
            if (secValue1 && secValue2)
            {
                secAnim.SetTrigger("goup"); aukhish.Play();
                if (_scMenu.secFind == 0)
                {
                    _scMenu.score += 250;
                }
                _scMenu.secFind = 1;
                _scSave.saveReward();
            }
        }

        // Each press starts its own 4-second timer. With overlapping presses, the first timer to
        // finish hides camSec.
        if(_scTrigSec.trigNumber == 40)
        {
            camSec.SetActive(true);
            StartCoroutine(camSecTimer());
        }

        // Trigger 41 uses the lkplay cooldown in lutiMachin; a press during the cooldown plays
        // auError instead.
        if (ft.trigNumber == 41)
        {
            lutiMachin();
        }

        if (ft.trigNumber == 32 && dorOnce1 == 0)
        {
            animDorM.SetTrigger("isDorM");
            auDor.Play();
            dorOnce1 = 1;
        }

        // Calls payment with 0 on every press at trigger 42.
        if (ft.trigNumber == 42)
        {
            _scPg.payment(0);
        }
    }

    
    public IEnumerator camSecTimer()
    {        
        yield return new WaitForSeconds(4);
        camSec.SetActive(false);
    }

    
    /// <summary>
    /// First pir conversation, 20 s in total (4 + 13 + 3). pirTalk becomes 1 only at the very end,
    /// so the trigger 2 story branch stays closed until the player is free to move again.
    /// </summary>
    public IEnumerator timer1()
    {
        startWait();
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT2.Play();
        }
        if (Language == 2)
        {
            auaT2.Play();
        }
        yield return new WaitForSeconds(4);
        animStopTalk();
        camPirActive();
        pAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auP1.Play();
        }
        if (Language == 2)
        {
            auaP1.Play();
        }
        yield return new WaitForSeconds(13);
        pAnim.SetBool("isTalk", false);
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT3.Play();
        }
        if (Language == 2)
        {
            auaT3.Play();
        }
        yield return new WaitForSeconds(3);
        animStopTalk();
        camMainActive();
        stopWait();
        pirTalk = 1;
    }

    /// <summary>
    /// First baba conversation, 16.5 s in total (4.5 + 4 + 3 + 3 + 2). The 3-second gap with
    /// camTalk active and no clip played sits between baba's two lines.
    /// </summary>
    public IEnumerator timer2()
    {
        startWait();
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT4.Play();
        }
        if (Language == 2)
        {
            auaT4.Play();
        }
        yield return new WaitForSeconds(4.5f);
        animStopTalk();
        camBabaActive();
        bAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auB1.Play();
        }
        if (Language == 2)
        {
            auaB1.Play();
        }
        yield return new WaitForSeconds(4);
        bAnim.SetBool("isTalk", false);
        camTalkActive();        
        yield return new WaitForSeconds(3);
        camBabaActive();
        bAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auB2.Play();
        }
        if (Language == 2)
        {
            auaB2.Play();
        }
        yield return new WaitForSeconds(3);
        bAnim.SetBool("isTalk", false);
        // Reveals the naame with a 2-second close-up. From then on, trigger 11 can pick it up.
        naame.SetActive(true);
        camNaame.SetActive(true);
        yield return new WaitForSeconds(2);
        camNaame.SetActive(false);
        camMainActive();
        stopWait();
        babaTalk = 1;
    }

    /// <summary>
    /// Short baba filler of 3.2 s (1.4 + 1.8). It changes no progress counter.
    /// </summary>
    public IEnumerator timer2f()
    {
        startWait();
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT19.Play();
        }
        if (Language == 2)
        {
            auaT19.Play();
        }
        yield return new WaitForSeconds(1.4f);
        animStopTalk();
        camBabaActive();
        bAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auB3.Play();
        }
        if (Language == 2)
        {
            auaB3.Play();
        }
        yield return new WaitForSeconds(1.8f);
        bAnim.SetBool("isTalk", false);        
        camMainActive();
        stopWait();        
    }

    /// <summary>
    /// Second pir conversation, 47 s in total (3 + 7 + 19 + 10 + 8). It ends with pirTalk 2 and
    /// takeNaame back at 0, so it cannot start again.
    /// </summary>
    public IEnumerator timer3()
    {
        startWait();
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT5.Play();
        }
        if (Language == 2)
        {
            auaT5.Play();
        }
        yield return new WaitForSeconds(3);
        animStopTalk();
        camPirActive();
        pAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auP2.Play();
        }
        if (Language == 2)
        {
            auaP2.Play();
        }
        yield return new WaitForSeconds(7);
        pAnim.SetBool("isTalk", false);
        animStartTalk();
        camTalkActive();
        auLaterReady.Play();
        if (Language == 1)
        {
            auT6.Play();
        }
        if (Language == 2)
        {
            auaT6.Play();
        }
        // camPlayName stays on for the whole 19-second stretch of the player's line and is turned
        // off when pir answers.
        camPlayName.SetActive(true);
        yield return new WaitForSeconds(19);
        animStopTalk();
        camPirActive();
        pAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auP3.Play();
        }
        if (Language == 2)
        {
            auaP3.Play();
        }
        camPlayName.SetActive(false);
        yield return new WaitForSeconds(10);
        pAnim.SetBool("isTalk", false);
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT7.Play();
        }
        if (Language == 2)
        {
            auaT7.Play();
        }
        yield return new WaitForSeconds(8);
        animStopTalk();
        camMainActive();
        stopWait();
        pirTalk = 2;
        _scBag.takeNaame = 0;
    }

    /// <summary>
    /// Farman conversation, 29.7 s in total (1.5 + 3 + 7 + 15.2 + 3). pir is swapped to the sitting
    /// model at the start and this code does not swap it back.
    /// </summary>
    public IEnumerator timer4()
    {
        startWait();
        animStartTalk();
        camTalkActive();
        pirSit.SetActive(true);
        pirStand.SetActive(false);
        if (Language == 1)
        {
            auT8.Play();
        }
        if (Language == 2)
        {
            auaT8.Play();
        }
        yield return new WaitForSeconds(1.5f);
        animStopTalk();
        camFarmanActive();
        fAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auF1.Play();
        }
        if (Language == 2)
        {
            auaF1.Play();
        }
        yield return new WaitForSeconds(3);
        fAnim.SetBool("isTalk", false);
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT9.Play();
        }
        if (Language == 2)
        {
            auaT9.Play();
        }
        yield return new WaitForSeconds(7);
        animStopTalk();
        camFarmanActive();
        fAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auF2.Play();
        }
        if (Language == 2)
        {
            auaF2.Play();
        }
        yield return new WaitForSeconds(15.2f);
        fAnim.SetBool("isTalk", false);
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT10.Play();
        }
        if (Language == 2)
        {
            auaT10.Play();
        }
        yield return new WaitForSeconds(3);
        animStopTalk();
        camMainActive();
        stopWait();
        farmanTalk = 1;
    }

    /// <summary>
    /// Short farman filler of 2.5 s (1.5 + 1). It changes no progress counter.
    /// </summary>
    public IEnumerator timer4f()
    {
        startWait();
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT20.Play();
        }
        if (Language == 2)
        {
            auaT20.Play();
        }
        yield return new WaitForSeconds(1.5f);
        animStopTalk();
        camFarmanActive();
        fAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auF3.Play();
        }
        if (Language == 2)
        {
            auaF3.Play();
        }
        yield return new WaitForSeconds(1);
        fAnim.SetBool("isTalk", false);
        animStopTalk();
        camMainActive();
        stopWait();        
    }

    /// <summary>
    /// Halva conversation, 27.8 s in total (5.8 + 19 + 3).
    /// </summary>
    public IEnumerator timer5()
    {
        startWait();
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT11.Play();
        }
        if (Language == 2)
        {
            auaT11.Play();
        }
        yield return new WaitForSeconds(5.8f);
        animStopTalk();
        camHalvaActive();
        hlAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auHL1.Play();
        }
        if (Language == 2)
        {
            auaHL1.Play();
        }
        yield return new WaitForSeconds(19f);
        hlAnim.SetBool("isTalk", false);
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT12.Play();
        }
        if (Language == 2)
        {
            auaT12.Play();
        }
        yield return new WaitForSeconds(3);
        animStopTalk();
        camMainActive();
        // Makes hasan's sitting model and the dance trigger available only after halva's
        // conversation, right before halvaTalk opens trigger 5.
        hasanSitModel.SetActive(true);
        demoDanceTrig.SetActive(true);
        stopWait();
        halvaTalk = 1;
    }

    /// <summary>
    /// Short halva filler of 3.2 s (2 + 1.2).
    /// </summary>
    public IEnumerator timer5f()
    {
        startWait();
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT18.Play();
        }
        if (Language == 2)
        {
            auaT18.Play();
        }
        yield return new WaitForSeconds(2);
        animStopTalk();
        camHalvaActive();
        hlAnim.SetBool("isTalk", true);
        if (Language == 1)
        {
            auHL2.Play();
        }
        if (Language == 2)
        {
            auaHL2.Play();
        }
        yield return new WaitForSeconds(1.2f);
        hlAnim.SetBool("isTalk", false);
        animStopTalk();
        camMainActive();
        stopWait();        
    }

    /// <summary>
    /// First hasan conversation, 54 s in total (8 + 10 + 10 + 8 + 7 + 8 + 3). The sitting model is
    /// swapped for the talking one during the talk and swapped back at the end.
    /// </summary>
    public IEnumerator timer6()
    {
        startWait();
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT13.Play();
        }
        if (Language == 2)
        {
            auaT13.Play();
        }
        hasanSitModel.SetActive(false);
        hasanTalkModel.SetActive(true);
        yield return new WaitForSeconds(8);
        animStopTalk();
        camHasanActive();
        if (Language == 1)
        {
            auH1.Play();
        }
        if (Language == 2)
        {
            auaH1.Play();
        }
        yield return new WaitForSeconds(10);
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT14.Play();
        }
        if (Language == 2)
        {
            auaT14.Play();
        }
        yield return new WaitForSeconds(10);
        animStopTalk();
        camHasanActive();
        if (Language == 1)
        {
            auH2.Play();
        }
        if (Language == 2)
        {
            auaH2.Play();
        }
        yield return new WaitForSeconds(8);
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT15.Play();
        }
        if (Language == 2)
        {
            auaT15.Play();
        }
        yield return new WaitForSeconds(7);
        animStopTalk();
        camHasanActive();
        if (Language == 1)
        {
            auH3.Play();
        }
        if (Language == 2)
        {
            auaH3.Play();
        }
        yield return new WaitForSeconds(8);
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT16.Play();
        }
        if (Language == 2)
        {
            auaT16.Play();
        }
        yield return new WaitForSeconds(3);
        animStopTalk();
        camMainActive();
        stopWait();
        // hasanTalk 1 opens the item pickups and the second hasan conversation.
        hasanTalk = 1;
        hasanSitModel.SetActive(true);
        hasanTalkModel.SetActive(false);
    }

    /// <summary>
    /// Second hasan conversation, 32 s in total (8 + 14 + 10). Setting hasanTalk to 2 closes every
    /// branch in talk that needs it to be 1.
    /// </summary>
    public IEnumerator timer7()
    {
        startWait();
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT17.Play();
        }
        if (Language == 2)
        {
            auaT17.Play();
        }
        hasanSitModel.SetActive(false);
        hasanTalkModel.SetActive(true);
        yield return new WaitForSeconds(8);
        animStopTalk();
        camHasanActive();
        if (Language == 1)
        {
            auH4.Play();
        }
        if (Language == 2)
        {
            auaH4.Play();
        }
        yield return new WaitForSeconds(14);
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT23.Play();
        }
        if (Language == 2)
        {
            auaT23.Play();
        }
        yield return new WaitForSeconds(10);
        animStopTalk();
        camMainActive();
        stopWait();
        hasanTalk = 2;
        hasanSitModel.SetActive(true);
        hasanTalkModel.SetActive(false);
        // Turns on the end-of-house trigger only after this last hasan conversation.
        houseEndTrig.SetActive(true);
    }

    /// <summary>
    /// Moves the player to pointSayadHome before locking. It also starts the endless gesture loop,
    /// and after 2 s opens panelSayad with movement still locked.
    /// </summary>
    public IEnumerator timer8()
    {
        fps.transform.position = pointSayadHome.position;
        startWait();
        StartCoroutine(sayadTalkAnimManag());
        animStartTalk();
        camTalkActive();
        auT21.Play();
        yield return new WaitForSeconds(1);
        animStopTalk();
        camSayadActive();
        sAnim.SetBool("isTalk", true);
        auS1.Play();
        yield return new WaitForSeconds(1);
        sAnim.SetBool("isTalk", false);
        panelSayad.SetActive(true);
    }

    /// <summary>
    /// Started by name so that StopSayad and StopStalking can end it with StopCoroutine(string),
    /// which only stops coroutines that were started by string.
    /// </summary>
    public void sayadTalk1()
    {
        StartCoroutine("timer81");
    }

    public void sayadTalk2()
    {
        StartCoroutine("timer82");
    }

    public void sayadTalk3()
    {
        StartCoroutine("timer83");
    }

    public void sayadTalk4()
    {
        StartCoroutine("timer84");
    }

    public void sayadTalk5()
    {
        StartCoroutine("timer85");
    }

    public void sayadTalk6()
    {
        StartCoroutine("timer86");
    }

    public void sayadTalk7()
    {
        StartCoroutine("timer87");
    }

    /// <summary>
    /// Each timer8x hides the panel, plays the player's line, then shows buttStalking while the
    /// sayad answer plays. This one lasts 3 + 33 s. It locks movement again but never unlocks it;
    /// only StopSayad does that.
    /// </summary>
    IEnumerator timer81()
    {
        sayadIsTalking1 = true;
        startWait();
        panelSayad.SetActive(false);
        animStartTalk();
        camTalkActive();
        auT38.Play();
        yield return new WaitForSeconds(3);        
        buttStalking.SetActive(true);
        animStopTalk();
        camSayadActive();
        sAnim.SetBool("isTalk", true);
        auS5.Play();
        yield return new WaitForSeconds(33);
        // The closing steps run only if the flag is still set. If a stop call has already cleared
        // it, the panel and button are left the way the stop call put them.
        if (sayadIsTalking1)
        {
            sAnim.SetBool("isTalk", false);
            panelSayad.SetActive(true);
            sayadIsTalking1 = false;
            buttStalking.SetActive(false);
        }
        
        
    }

    IEnumerator timer82()
    {
        sayadIsTalking2 = true;
        startWait();
        panelSayad.SetActive(false);
        animStartTalk();
        camTalkActive();
        auT33.Play();        
        yield return new WaitForSeconds(5);        
        buttStalking.SetActive(true);
        animStopTalk();
        camSayadActive();
        sAnim.SetBool("isTalk", true);
        auS6.Play();
        // The longest wait in each timer8x is the span of the sayad answer. Timings here: timer82
        // 5 + 127 s, timer83 4 + 31, timer84 4 + 229, timer85 9 + 187, timer86 3 + 164, timer87 3
        // + 113.
        yield return new WaitForSeconds(127);
        if (sayadIsTalking2)
        {
            sAnim.SetBool("isTalk", false);
            panelSayad.SetActive(true);
            sayadIsTalking2 = false;
            buttStalking.SetActive(false);
        }
    }

    IEnumerator timer83()
    {
        sayadIsTalking3 = true;
        startWait();
        panelSayad.SetActive(false);
        animStartTalk();
        camTalkActive();
        auT37.Play();
        yield return new WaitForSeconds(4);        
        buttStalking.SetActive(true);
        animStopTalk();
        camSayadActive();
        sAnim.SetBool("isTalk", true);
        auS9.Play();
        yield return new WaitForSeconds(31);
        if (sayadIsTalking3)
        {
            sAnim.SetBool("isTalk", false);
            panelSayad.SetActive(true);
            sayadIsTalking3 = false;
            buttStalking.SetActive(false);
        }
    }

    IEnumerator timer84()
    {
        sayadIsTalking4 = true;
        startWait();
        panelSayad.SetActive(false);
        animStartTalk();
        camTalkActive();
        auT36.Play();
        yield return new WaitForSeconds(4);
        buttStalking.SetActive(true);
        animStopTalk();
        camSayadActive();
        sAnim.SetBool("isTalk", true);
        auS8.Play();
        yield return new WaitForSeconds(229);
        if (sayadIsTalking4)
        {
            sAnim.SetBool("isTalk", false);
            panelSayad.SetActive(true);
            sayadIsTalking4 = false;
            buttStalking.SetActive(false);
        }
    }

    IEnumerator timer85()
    {
        sayadIsTalking5 = true;
        startWait();
        panelSayad.SetActive(false);
        animStartTalk();
        camTalkActive();
        auT34.Play();
        yield return new WaitForSeconds(9);        
        buttStalking.SetActive(true);
        animStopTalk();
        camSayadActive();
        sAnim.SetBool("isTalk", true);
        auS7.Play();
        yield return new WaitForSeconds(187);
        if (sayadIsTalking5)
        {
            sAnim.SetBool("isTalk", false);
            panelSayad.SetActive(true);
            sayadIsTalking5 = false;
            buttStalking.SetActive(false);
        }
    }

    IEnumerator timer86()
    {
        sayadIsTalking6 = true;
        startWait();
        panelSayad.SetActive(false);
        animStartTalk();
        camTalkActive();
        auT35.Play();
        yield return new WaitForSeconds(3);        
        buttStalking.SetActive(true);
        animStopTalk();
        camSayadActive();
        sAnim.SetBool("isTalk", true);
        auS4.Play();
        yield return new WaitForSeconds(164);
        if (sayadIsTalking6)
        {
            sAnim.SetBool("isTalk", false);
            panelSayad.SetActive(true);
            sayadIsTalking6 = false;
            buttStalking.SetActive(false);
        }
    }

    IEnumerator timer87()
    {
        sayadIsTalking7 = true;
        startWait();
        panelSayad.SetActive(false);
        animStartTalk();
        camTalkActive();
        auT32.Play();
        yield return new WaitForSeconds(3);
        buttStalking.SetActive(true);
        animStopTalk();
        camSayadActive();
        sAnim.SetBool("isTalk", true);
        auS3.Play();
        yield return new WaitForSeconds(113);
        if (sayadIsTalking7)
        {
            sAnim.SetBool("isTalk", false);
            panelSayad.SetActive(true);
            sayadIsTalking7 = false;
            buttStalking.SetActive(false);
        }
    }

    /// <summary>
    /// Re-rolls every 7 to 19 s forever. A new loop starts on every timer8 call, and nothing in the
    /// shown code stops it. Extra gestures are added only while a sayadIsTalking flag is set.
    /// </summary>
    IEnumerator sayadTalkAnimManag()
    {
        strandom = Random.Range(0, 3);
        if(sayadIsTalking||sayadIsTalking1 || sayadIsTalking2 || sayadIsTalking3 || sayadIsTalking4 || sayadIsTalking5 || sayadIsTalking6 || sayadIsTalking7)
        {
            // A roll of 1 (one in three) picks "isTalk2"; a roll of 0 or 2 picks "isTalk3".
            if (strandom == 1)
            {
                sAnim.SetTrigger("isTalk2");
            }
            else
            {
                sAnim.SetTrigger("isTalk3");
            }
        }        
        // The int overload of Random.Range excludes its upper bound, so the wait is a whole number
        // from 7 to 19 seconds.
        yield return new WaitForSeconds(Random.Range(7, 20));
        StartCoroutine(sayadTalkAnimManag());
    }

    /// <summary>
    /// Ends the whole sayad scene: it stops every answer coroutine and clip, closes the panel,
    /// returns to the main camera and frees movement. It does not stop sayadTalkAnimManag, but with
    /// all flags cleared that loop adds no gestures.
    /// </summary>
    public void StopSayad()
    {
        StopCoroutine("timer81");
        StopCoroutine("timer82");
        StopCoroutine("timer83");
        StopCoroutine("timer84");
        StopCoroutine("timer85");
        StopCoroutine("timer86");
        StopCoroutine("timer87");
        animStopTalk();
        camMainActive();
        panelSayad.SetActive(false);
        sAnim.SetBool("isTalk", false);
        auS1.Stop();
        auS2.Stop();
        auS3.Stop();
        auS4.Stop();
        auS5.Stop();
        auS6.Stop();
        auS7.Stop();
        auS8.Stop();
        auS9.Stop();
        stopWait();
        sayadIsTalking = false;
        sayadIsTalking1 = false;
        sayadIsTalking2 = false;
        sayadIsTalking3 = false;
        sayadIsTalking4 = false;
        sayadIsTalking5 = false;
        sayadIsTalking6 = false;
        sayadIsTalking7 = false;
    }

    /// <summary>
    /// Cuts only the current answer and returns to the choice panel. Movement stays locked and the
    /// camera is not switched, so the player can pick another topic.
    /// </summary>
    public void StopStalking()
    {
        buttStalking.SetActive(false);
        StopCoroutine("timer81");
        StopCoroutine("timer82");
        StopCoroutine("timer83");
        StopCoroutine("timer84");
        StopCoroutine("timer85");
        StopCoroutine("timer86");
        StopCoroutine("timer87");
        animStopTalk();
        auS1.Stop();
        auS2.Stop();
        auS3.Stop();
        auS4.Stop();
        auS5.Stop();
        auS6.Stop();
        auS7.Stop();
        auS8.Stop();
        auS9.Stop();
        sAnim.SetBool("isTalk", false);
        panelSayad.SetActive(true);
        sayadIsTalking = false;
        sayadIsTalking1 = false;
        sayadIsTalking2 = false;
        sayadIsTalking3 = false;
        sayadIsTalking4 = false;
        sayadIsTalking5 = false;
        sayadIsTalking6 = false;
        sayadIsTalking7 = false;
    }

    /// <summary>
    /// Shared by takeAnim and dntakeAnim: the lock lasts exactly 3 s, whatever the length of the
    /// animation.
    /// </summary>
    public IEnumerator waitForDoo3sec()
    {
        startWait();
        yield return new WaitForSeconds(3);
        stopWait();
    }

    /// <summary>
    /// The ladder camera and the lock share the same 4-second span.
    /// </summary>
    public IEnumerator waitForDoo4sec()
    {
        startWait();
        camLader.SetActive(true);
        yield return new WaitForSeconds(4);
        camLader.SetActive(false);
        stopWait();
    }

    /// <summary>
    /// Ending sequence of 39 s (10 + 15 + 4 + 10). It swaps car1 for car2, moves through three
    /// cameras, then frees movement and calls endTitr on the menu.
    /// </summary>
    public IEnumerator endDemo()
    {
        startWait();
        camJuy.SetActive(true);
        car1.SetActive(false);
        car2.SetActive(true);
        yield return new WaitForSeconds(10);
        camJuy.SetActive(false);
        camGate.SetActive(true);
        yield return new WaitForSeconds(15);
        camGate.SetActive(false);
        baybay.SetActive(true);
        camCarView.SetActive(true);
        carAnim.SetTrigger("isGo");
        auCar.Play();
        yield return new WaitForSeconds(4);
        if (Language == 1)
        {
            auT28.Play();
        }
        if (Language == 2)
        {
            auaT28.Play();
        }
        yield return new WaitForSeconds(10);
        camCarView.SetActive(false);
        baybay.SetActive(false);        
        stopWait();
        _scMenu.endTitr();
    }

    public IEnumerator viewMap()
    {
        startWait();
        camMap.SetActive(true);
        yield return new WaitForSeconds(4);
        camMap.SetActive(false);
        stopWait();
    }

    /// <summary>
    /// Turns off its own trigger first, so the 22-second dance plays only once. Afterwards, pir
    /// goes back to the sitting model.
    /// </summary>
    public IEnumerator demoPirDance()
    {
        demoDanceTrig.SetActive(false);
        startWait();
        camDance.SetActive(true);
        pirSit.SetActive(false);
        pirDancing.SetActive(true);
        if (Language == 1)
        {
            auP4.Play();
        }
        if (Language == 2)
        {
            auaP4.Play();
        }
        yield return new WaitForSeconds(22);
        pirSit.SetActive(true);
        pirDancing.SetActive(false);
        camDance.SetActive(false);
        stopWait();
    }

    /// <summary>
    /// Luti conversation of 21 s (3 + 15 + 3). lutiTalking is true for that whole span.
    /// </summary>
    public IEnumerator luti()
    {
        lutiTalking = true;
        startWait();
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT30.Play();
        }
        if (Language == 2)
        {
            auaT30.Play();
        }
        // The 120-second cooldown is counted from the start of the conversation, so luti can talk
        // again about 99 s after it ends.
        StartCoroutine(lutyiTimer());
        yield return new WaitForSeconds(3);
        animStopTalk();
        camLuti.SetActive(true);
        if (Language == 1)
        {
            auL1.Play();
        }
        if (Language == 2)
        {
            auaL1.Play();
        }
        yield return new WaitForSeconds(15);
        camLuti.SetActive(false);
        animStartTalk();
        camTalkActive();
        if (Language == 1)
        {
            auT31.Play();
        }
        if (Language == 2)
        {
            auaT31.Play();
        }
        yield return new WaitForSeconds(3);
        animStopTalk();
        camMainActive();
        stopWait();        
        lutiTalking = false;
    }

    IEnumerator lutyiTimer()
    {
        lutiCanTalk = false;
        yield return new WaitForSeconds(120);
        lutiCanTalk = true;
    }

    IEnumerator peopleTimer()
    {
        peopleCanTalk = false;
        yield return new WaitForSeconds(20);
        peopleCanTalk = true;
    }

    /// <summary>
    /// Accepted uses play the take animation, with its 3-second movement lock, and a random line.
    /// While lkplay is false, the press only plays auError.
    /// </summary>
    private void lutiMachin()
    {
        if (lkplay)
        {
            lkplay = false;
            StartCoroutine(lkmtimer());
            takeAnim();
        }
        else
        {
            auError.Play();
        }
        
    }

    IEnumerator lkmtimer()
    {
        lkmk.Play();
        // The int overload returns 0 to 26. A roll of 0 matches no branch, so only lkmk plays.
        // Rolls 1 to 26 each pick one clip.
        int lkr = Random.Range(0, 27);
        if (lkr == 1)
        {
            // Here the else branch picks the alk clip for any Language other than 1, unlike the
            // conversation coroutines, which check for 2 explicitly.
            if (Language == 1)
            {
                lk1.Play();
            }
            else
            {
                alk1.Play();
            }
        }
        if (lkr == 2)
        {
            if (Language == 1)
            {
                lk2.Play();
            }
            else
            {
                alk2.Play();
            }
        }
        if (lkr == 3)
        {
            if (Language == 1)
            {
                lk3.Play();
            }
            else
            {
                alk3.Play();
            }
        }
        if (lkr == 4)
        {
            if (Language == 1)
            {
                lk4.Play();
            }
            else
            {
                alk4.Play();
            }
        }
        if (lkr == 5)
        {
            if (Language == 1)
            {
                lk5.Play();
            }
            else
            {
                alk5.Play();
            }
        } 
        if (lkr == 6)
        {
            if (Language == 1)
            {
                lk6.Play();
            }
            else
            {
                alk6.Play();
            }
        }
        if (lkr == 7)
        {
            if (Language == 1)
            {
                lk7.Play();
            }
            else
            {
                alk7.Play();
            }
        }
        if (lkr == 8)
        {
            if (Language == 1)
            {
                lk8.Play();
            }
            else
            {
                alk8.Play();
            }
        }
        if (lkr == 9)
        {
            if (Language == 1)
            {
                lk9.Play();
            }
            else
            {
                alk9.Play();
            }
        }
        if (lkr == 10)
        {
            if (Language == 1)
            {
                lk10.Play();
            }
            else
            {
                alk10.Play();
            }
        }
        if (lkr == 11)
        {
            if (Language == 1)
            {
                lk11.Play();
            }
            else
            {
                alk11.Play();
            }
        }
        if (lkr == 12)
        {
            if (Language == 1)
            {
                lk12.Play();
            }
            else
            {
                alk12.Play();
            }
        }
        if (lkr == 13)
        {
            if (Language == 1)
            {
                lk13.Play();
            }
            else
            {
                alk13.Play();
            }
        }
        if (lkr == 14)
        {
            if (Language == 1)
            {
                lk14.Play();
            }
            else
            {
                alk14.Play();
            }
        }
        if (lkr == 15)
        {
            if (Language == 1)
            {
                lk15.Play();
            }
            else
            {
                alk15.Play();
            }
        }
        if (lkr == 16)
        {
            if (Language == 1)
            {
                lk16.Play();
            }
            else
            {
                alk16.Play();
            }
        }
        if (lkr == 17)
        {
            if (Language == 1)
            {
                lk17.Play();
            }
            else
            {
                alk17.Play();
            }
        }
        if (lkr == 18)
        {
            if (Language == 1)
            {
                lk18.Play();
            }
            else
            {
                alk18.Play();
            }
        }
        if (lkr == 19)
        {
            if (Language == 1)
            {
                lk19.Play();
            }
            else
            {
                alk19.Play();
            }
        }
        if (lkr == 20)
        {
            if (Language == 1)
            {
                lk20.Play();
            }
            else
            {
                alk20.Play();
            }
        }
        if (lkr == 21)
        {
            if (Language == 1)
            {
                lk21.Play();
            }
            else
            {
                alk21.Play();
            }
        }
        if (lkr == 22)
        {
            if (Language == 1)
            {
                lk22.Play();
            }
            else
            {
                alk22.Play();
            }
        }
        if (lkr == 23)
        {
            if (Language == 1)
            {
                lk23.Play();
            }
            else
            {
                alk23.Play();
            }
        }
        if (lkr == 24)
        {
            if (Language == 1)
            {
                lk24.Play();
            }
            else
            {
                alk24.Play();
            }
        }
        if (lkr == 25)
        {
            if (Language == 1)
            {
                lk25.Play();
            }
            else
            {
                alk25.Play();
            }
        }
        if (lkr == 26)
        {
            if (Language == 1)
            {
                lk26.Play();
            }
            else
            {
                alk25.Play();
            }
        }
        // lkplay comes back after a fixed 8 s, whatever the length of the chosen clip.
        yield return new WaitForSeconds(8);
        lkplay = true;
    }

    /// <summary>
    /// Stops every lk and alk voice clip, but not lkmk, and leaves lkplay alone. The cooldown still
    /// ends only when lkmtimer finishes its 8 s.
    /// </summary>
    public void stopAllLK()
    {
        lk1.Stop();
        lk14.Stop();
        lk2.Stop();
        lk15.Stop();
        lk3.Stop();
        lk16.Stop();
        lk4.Stop();
        lk17.Stop();
        lk5.Stop();
        lk18.Stop();
        lk6.Stop();
        lk19.Stop();
        lk7.Stop();
        lk20.Stop();
        lk8.Stop();
        lk21.Stop();
        lk9.Stop();
        lk22.Stop();
        lk10.Stop();
        lk23.Stop();
        lk11.Stop();
        lk24.Stop();
        lk12.Stop();
        lk25.Stop();
        lk13.Stop();
        lk26.Stop();
        alk1.Stop();
        alk14.Stop();
        alk2.Stop();
        alk15.Stop();
        alk3.Stop();
        alk16.Stop();
        alk4.Stop();
        alk17.Stop();
        alk5.Stop();
        alk18.Stop();
        alk6.Stop();
        alk19.Stop();
        alk7.Stop();
        alk20.Stop();
        alk8.Stop();
        alk21.Stop();
        alk9.Stop();
        alk22.Stop();
        alk10.Stop();
        alk23.Stop();
        alk11.Stop();
        alk24.Stop();
        alk12.Stop();
        alk25.Stop();
        alk13.Stop();

    }

}
