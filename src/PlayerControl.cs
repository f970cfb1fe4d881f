/*
 * Drives the player in a Unity level. OnGUI draws the HUD and touch buttons and turns presses into
 * flags. FixedUpdate consumes those flags to apply jump and dash impulses, while Update runs the
 * double-jump and dash cooldown timers. Collisions restore jumping, and triggers handle pickups,
 * death and the finish. Once FINISH is set, OnGUI freezes time, scores the run, saves totals
 * through SV once and offers menu, next and repeat buttons. Counters such as NumberJumpr, Minutes,
 * timeBONUS and Score are held in SV.InCode form and read through SV.DeCode.
 */
using UnityEngine.Audio;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class PlayerControl : MonoBehaviour {


	/// <summary>
	/// These are the impulse strengths for the first jump, the double jump and a dash. They are
	/// static, so a change affects every instance and persists across scene loads.
	/// </summary>
	public static int ImpulseJump = 14;
	public static int ImpulseDBJump = 10;
	public static int ImpulseDusher = 10;
	
	
	public AudioClip StartLevel;
	public AudioClip Energy_Give;

	public GUISkin BoxStage;
	
	public GUISkin SkinGUI;
	public Texture2D Jumpr;
	public AudioClip AudioJumpr;
	public Texture2D Clock;

	/// <summary>
	/// Deaths in this scene load. Each death adds 1 to the saved death counters.
	/// </summary>
	int Dead = 0;
	int Score;
	/// <summary>
	/// Holds the pickups collected this level in encoded form. Awake zeroes it and Start encodes
	/// that zero, so later changes always decode, modify and re-encode it.
	/// </summary>
	public static int NumberJumpr = 0;
	
	int timeBONUS;
	
	/// <summary>
	/// Accumulates Time.deltaTime in OnGUI. Each time it reaches 2, Secundos advances and it
	/// restarts from 0.
	/// </summary>
	float Millisecs;
	int Secundos=0;
	/// <summary>
	/// Minutes is kept in SV.InCode form, while Secundos is plain.
	/// </summary>
	int Minutes;

	/// <summary>
	/// Counts the seconds since TimePlay was last saved. It is added to TimePlay on death and at
	/// the finish.
	/// </summary>
	int CountTimePlay;

	public bool isPC = false;
	bool grounded = false;
	/// <summary>
	/// Flying is set only by PlayerJump and cleared by the double jump, so walking off an edge
	/// grants no double jump.
	/// </summary>
	bool Flying = false;
	
	public AudioClip AudioJump;
	public AudioClip AudioGround;
	public AudioClip AudioFon;
	public AudioClip AudioJumpPlatform;

	bool HaveJump= false;
	float TimerDoubleJump;
	bool HaveDB = false;
	bool JumpBoton = false;

	float PlayerSpeedY;
	private bool pDusher;
	/// <summary>
	/// A TimerDusher value of 0 means no cooldown is running, and OnGUI then accepts dash presses.
	/// TimerReDusher, the cooldown length, is not set here.
	/// </summary>
	private float TimerDusher = 0;
	public static float TimerReDusher;
	private bool fDushBoton;
	private bool bDushBoton;
	public AudioClip AudioDusher;
	public Texture2D icoDusher,borderDusher,barDusher;

	ParticleSystem PS;
	bool Show_Effect = false;
	public ParticleSystem DushEffect;

	public GameObject Majak;
	public Texture2D Majak_icon;
	public GUISkin SkinMajak;
	public GUISkin Majak_button;
	/// <summary>
	/// CreateMajak blocks placing a second Majak until it is cleared, and Awake clears it on every
	/// scene load.
	/// </summary>
	public static bool CreateMajak = false;
	public AudioClip MajakAudio;
	
	public Texture2D texFinish,ScoreWindow;
	public GUISkin Action,ScoreLabel;
	public Texture2D HR;
	public GUISkin StatLabel,StatLabel_2;
	public GUISkin BonusTime;
	public static bool FINISH = false;
	
	/// <summary>
	/// The FINISH branch of OnGUI runs on every call, so this flag keeps its save to a single run.
	/// </summary>
	bool SaveTrue = false;
	GameObject Musicobj;
	public AudioClip SoundWIN;

	public GUISkin NextLevel;
	public GUISkin GoMenu;
	public GUISkin Repeat;


	public Rigidbody PlayerRB;
	AudioSource PlayerAS;
	ConstantForce PlayerCF;

	public GUISkin JumpButtonSkin,DushButtonSkin,BackDushButtonSkin;
	

	private bool ShowAds;




	/// <summary>
	/// Resets static state that survives a scene load. It also restores Time.timeScale, which the
	/// finish screen sets to 0, so repeat and next-level loads start fresh.
	/// </summary>
	void Awake () {
		MainMenuS.PressLoadLastLvL = false;
		NumberJumpr = 0;
		CreateMajak = false;
		FINISH = false;
		Time.timeScale = 1.0f;
	}

	void Start(){
		PlayerRB = GetComponent<Rigidbody>();
		PlayerAS = GetComponent<AudioSource>();
		PlayerCF = GetComponent<ConstantForce>();
		Musicobj = GameObject.FindGameObjectWithTag("Music_obj");

		if (Application.loadedLevel==5){
			// Scene 5 adds a constant push of 3 along z to the player's ConstantForce.
			PlayerCF.force += new Vector3(0,0,3);
		}

		if (Application.loadedLevel==6){
			PlayerAS.PlayOneShot(StartLevel, 0.3f);
		}
		
		NumberJumpr = SV.InCode(NumberJumpr);
	}

	void Update () {

		// The double jump unlocks 0.4 s after a first jump. Landing resets both the timer and the
		// flags.
		if(HaveJump){
			TimerDoubleJump += Time.deltaTime;
			if (TimerDoubleJump>=0.4f){
				HaveDB = true;
			}
		}
		
		// When TimerReDusher seconds have passed, TimerDusher returns to 0. This re-enables the
		// dash buttons and lets the next dash spawn a new effect.
		if (pDusher==true) {
			TimerDusher += Time.deltaTime;
			if (TimerDusher>=TimerReDusher) {
				TimerDusher = 0;
				pDusher = false;
				Show_Effect = false;
			}
		}
	}



	void PlayerJump(){
		PlayerRB.AddForce(Vector3.up * ImpulseJump,ForceMode.Impulse);
		PlayerAS.PlayOneShot(AudioJump, 0.5f);
		HaveJump = true;
		Flying = true;
		grounded = false;
	}

	/// <summary>
	/// Applies one impulse along +z. A particle effect is spawned only if none was created during
	/// the current cooldown.
	/// </summary>
	void fDusher(){
		PlayerRB.AddForce(Vector3.forward * ImpulseDusher,ForceMode.Impulse);
		PlayerAS.PlayOneShot(AudioDusher, 2.0f);
		pDusher = true;
		if (Show_Effect==false) {
			PS = Instantiate(DushEffect,transform.position,Quaternion.identity)as ParticleSystem;
			Show_Effect = true;
		}
	}

	void bDusher(){
		PlayerRB.AddForce(Vector3.back * ImpulseDusher,ForceMode.Impulse);
		PlayerAS.PlayOneShot(AudioDusher, 2.0f);
		pDusher = true;
		if (Show_Effect==false) {
			// The backward effect is turned 180 degrees about y.
			PS = Instantiate(DushEffect,transform.position,Quaternion.Euler(0,180,0))as ParticleSystem;
			Show_Effect = true;
		}
	}

	void OnCollisionEnter (Collision col){

		if (col.gameObject.tag=="Fon"){
			PlayerAS.PlayOneShot(AudioFon, 3.5f);
		}

		// Touching ground or a Jump_platform makes the first jump available again and clears
		// double-jump state. The two branches differ only in their sound.
		if (col.gameObject.tag=="ground"){
			grounded = true;
			PlayerAS.PlayOneShot(AudioGround, 0.6f);
			HaveDB = false;
			TimerDoubleJump = 0;
			HaveJump = false;
		}

		if (col.gameObject.tag=="Jump_platform"){
			grounded = true;
			PlayerAS.PlayOneShot(AudioJumpPlatform, 0.6f);
			HaveDB = false;
			TimerDoubleJump = 0;
			HaveJump = false;
		}

	}

	void OnTriggerEnter (Collider hit){

		if (hit.gameObject.tag == "jumpr"){
			NumberJumpr = SV.InCode(SV.DeCode(NumberJumpr)+1);
			PlayerAS.PlayOneShot(AudioJumpr, 3.0f);
			Destroy(hit.gameObject);
		}
		if (hit.gameObject.tag == "finish"){
			// Mutes the level music and sets FINISH, after which OnGUI shows the results screen.
			Musicobj.GetComponent<AudioSource>().enabled = false;
			PlayerAS.PlayOneShot(SoundWIN, 3.0f);
			FINISH = true;
		}

		if (hit.gameObject.tag=="dead_line") {
			Dead++;
			// TimePlay is saved here and again at the finish, so each save adds only the seconds
			// counted since the last one.
			SV.SaveString("DEAD_COUNTs",(SV.LoadInt("DEAD_COUNTs")+1).ToString());
			SV.SaveString("CountDeadPlayer",(SV.LoadInt("CountDeadPlayer")+1).ToString());
			SV.SaveString("TimePlay",(SV.LoadInt("TimePlay")+CountTimePlay).ToString());
			CountTimePlay = 0;
			SV.SaveString("DEAD_COUNT_ENERGYs",(SV.LoadInt("DEAD_COUNT_ENERGYs")+1).ToString());
			DeadWindow.ShowDeadWindow = true;
		}	
		
		// An energy pickup counts only while Energy.EnergyON is set. It lowers the saved
		// DEAD_COUNT_ENERGYs by 5, but not below 0: 3 becomes 0 and 12 becomes 7. Values outside 0
		// to 100 are left unchanged. Clearing EnergyON makes later pickups do nothing until it is
		// set again.
		if (hit.gameObject.tag == "Energys" && Energy.EnergyON){
			PlayerAS.PlayOneShot(Energy_Give, 0.2f);
			int DeadEnergy = SV.LoadInt("DEAD_COUNT_ENERGYs");
			if (DeadEnergy>=0 & DeadEnergy<=5){
				SV.SaveString ("DEAD_COUNT_ENERGYs","0");
			} 
			if (DeadEnergy>5 & DeadEnergy<=100 ){
				SV.SaveString ("DEAD_COUNT_ENERGYs",(SV.LoadInt("DEAD_COUNT_ENERGYs")-5).ToString());
			}
			Destroy(hit.gameObject);
			Energy.EnergyON = false;
		}

	}

	void OnGUI () {

		GUI.skin = SkinGUI;
		SkinGUI.label.fontSize = SizeGUI.FONT_ICON;

		// OnGUI can run several times per frame, so deltaTime may be added more than once per
		// frame. After the finish sets timeScale to 0, deltaTime is 0 and the clock stops.
		Millisecs+=Time.deltaTime;
		if (Millisecs>=2){
			Secundos ++;
			
			CountTimePlay++;
			Millisecs =0;
		} 
		if (Secundos>=60) {
			Minutes = SV.InCode(SV.DeCode(Minutes)+1);
			Secundos = 0;
		}

		GUI.DrawTexture(new Rect(6,10,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Jumpr);
		GUI.Label (new Rect(SizeGUI.JUMPR_ICON+10,12,300,100),""+SV.DeCode(NumberJumpr));	

		GUI.DrawTexture(new Rect (6,SizeGUI.JUMPR_ICON+13,SizeGUI.CLOCK_ICON,SizeGUI.CLOCK_ICON),Clock);
		GUI.Label (new Rect(SizeGUI.JUMPR_ICON+10,SizeGUI.JUMPR_ICON+13,300,100),""+SV.DeCode(Minutes)+"м"+":"+Secundos+"с");

		GUI.skin = SkinMajak;
		SkinMajak.label.fontSize = SizeGUI.FONT_ICON-9;

		GUI.Box(new Rect(6,Screen.height/2-SizeGUI.JUMPR_ICON/2,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),"");
		GUI.Label (new Rect(SizeGUI.JUMPR_ICON-4,Screen.height/2-4,300,50),"x"+SV.DeCode(MainMenuS.MAJAK_COUNT));

		GUI.DrawTexture(new Rect(Screen.width/2-SizeGUI.DUSHER_ICON-25,Screen.height-SizeGUI.DUSHER_ICON-8,SizeGUI.DUSHER_ICON,SizeGUI.DUSHER_ICON),icoDusher);
		// The dash bar is full when no cooldown runs. Otherwise its width scales with TimerDusher
		// / TimerReDusher, so 1.5 s of a 3 s cooldown draws half the width.
		if (TimerDusher == 0) {
			GUI.DrawTexture(new Rect(Screen.width/2-20,Screen.height-SizeGUI.DUSHER_ICON/2-12,SizeGUI.DUSHER_ICON_W,SizeGUI.DUSHER_ICON_H),barDusher);
		}else GUI.DrawTexture(new Rect(Screen.width/2-20,Screen.height-SizeGUI.DUSHER_ICON/2-12,TimerDusher*SizeGUI.DUSHER_ICON_W/TimerReDusher,SizeGUI.DUSHER_ICON_H),barDusher);
		GUI.DrawTexture(new Rect(Screen.width/2-20,Screen.height-SizeGUI.DUSHER_ICON/2-12,SizeGUI.DUSHER_ICON_W,SizeGUI.DUSHER_ICON_H),borderDusher);

		GUI.skin = BoxStage;
		BoxStage.box.fontSize = SizeGUI.FONT_BOX_STAGE;
		// The scene index minus 1 is shown as the stage, so scene 2 appears as stage 1.
		GUI.Box(new Rect(Screen.width/2-SizeGUI.BOX_STAGE_W/2,6,SizeGUI.BOX_STAGE_W,SizeGUI.BOX_STAGE_W/13),"Этап "+(Application.loadedLevel-1));

		GUI.Box(new Rect(0,0,Screen.width,1),"");

		if(FINISH){

			// At five or more saved deaths an ad is shown: a banner below Android version 11, an
			// interstitial from 11. Resetting CountDeadPlayer to 0 keeps the next OnGUI call from
			// showing it again.
			if(SV.LoadInt("CountDeadPlayer")>=5){
				if (AdsShow.VersionAndroid<11) {
					AdsShow.ShowBanner();
				}
				if (AdsShow.VersionAndroid>=11) {
					AdsShow.ShowInterstitial();
				}
				SV.SaveString("CountDeadPlayer","0");
			}

			Time.timeScale = 0;
			// Integer division happens before rounding. For example, 1 m 36 s is 96 s, and 9216 /
			// 96 gives a bonus of 96.
			timeBONUS = SV.InCode (Mathf.RoundToInt (9216 / (SV.DeCode (Minutes) * 60 + Secundos)));
			// The score is pickups × 12 × stage, plus the bonus. For example, 10 pickups on scene
			// 3 (stage 2) with a bonus of 96 give 10×12×2 + 96 = 336.
			Score = SV.InCode ((SV.DeCode (NumberJumpr) * 12) * (Application.loadedLevel - 1) + SV.DeCode (timeBONUS));

			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texFinish);

			GUI.DrawTexture(new Rect(Screen.width/2-SizeGUI.SCORE_WINDOW/2,Screen.height/2-(SizeGUI.SCORE_WINDOW/1.533f)/2,SizeGUI.SCORE_WINDOW,SizeGUI.SCORE_WINDOW/1.533f),ScoreWindow);

			GUI.skin = ScoreLabel;
			ScoreLabel.label.fontSize = SizeGUI.SCORE_LABEL_FONT_2;
			GUI.Label (new Rect(Screen.width/2-SizeGUI.SCORE_LABEL_2/2,SizeGUI.SCORE_LBL_2_Y,SizeGUI.SCORE_LABEL_2,SizeGUI.SCORE_LABEL_2/3.15f),SV.DeCode(Score).ToString());

			GUI.DrawTexture(new Rect(Screen.width/2-SizeGUI.HR_W/2,SizeGUI.SCORE_LBL_2_Y+SizeGUI.SCORE_LABEL_2/3.15f+10,SizeGUI.HR_W,SizeGUI.HR_W/93),HR);

			GUI.DrawTexture(new Rect(Screen.width/2-SizeGUI.SCORE_WINDOW/2+40,Screen.height/2-35,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Jumpr);
			GUI.skin = StatLabel;
			StatLabel.label.fontSize = SizeGUI.FONT_FOR_STAT;
			GUI.Label (new Rect(Screen.width/2-SizeGUI.SCORE_WINDOW/2+43+SizeGUI.JUMPR_ICON,Screen.height/2-17-SizeGUI.JUMPR_STAT/6,SizeGUI.JUMPR_STAT,SizeGUI.JUMPR_STAT/2),SV.DeCode(NumberJumpr).ToString());

			GUI.DrawTexture(new Rect (Screen.width/2+60-SizeGUI.CLOCK_ICON,Screen.height/2-35,SizeGUI.CLOCK_ICON,SizeGUI.CLOCK_ICON),Clock);

			GUI.skin = StatLabel_2;
			StatLabel_2.label.fontSize = SizeGUI.FONT_FOR_STAT;
			GUI.Label (new Rect(Screen.width/2+63,Screen.height/2-17-SizeGUI.JUMPR_STAT/6,SizeGUI.TIME_STAT,SizeGUI.JUMPR_STAT/2),""+SV.DeCode(Minutes)+"м"+":"+Secundos+"с");

			GUI.skin = BonusTime;
			BonusTime.label.fontSize = SizeGUI.FONT_TIMEBONUS;
			GUI.Label (new Rect(Screen.width/2+64-SizeGUI.CLOCK_ICON,Screen.height/2-30+SizeGUI.JUMPR_ICON,SizeGUI.TIMEBONUS,SizeGUI.TIMEBONUS/2.86f),"+"+SV.DeCode(timeBONUS));

			if (SaveTrue==false) {
				SV.SaveString("HEAD_SCOREs",(SV.LoadInt("HEAD_SCOREs")+SV.DeCode(Score)).ToString());
				SV.SaveString("TimePlay",(SV.LoadInt("TimePlay")+CountTimePlay).ToString());
				SaveTrue = true;
			}

			GUI.skin = GoMenu;
			if (GUI.Button(new Rect(Screen.width-SizeGUI.SIZE_NAVIAGTION,Screen.height/2-SizeGUI.SIZE_NAVIAGTION-2,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),"")) {
				// The banner is hidden only on versions below 11, the only case in which it is
				// shown.
				if (AdsShow.VersionAndroid<11) {
					AdsShow.HideBanner();
				}
				Application.LoadLevel(0);
			}
		
			GUI.skin = NextLevel;
			if (GUI.Button(new Rect(Screen.width-SizeGUI.SIZE_NAVIAGTION,Screen.height/2+2,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),"")) {
				
				// For scenes 2 to 6, Next loads scene 1 only when the AboutStage.LvL flag matching
				// the scene index is 1. Otherwise the press does nothing.
				if (Application.loadedLevel==2 & AboutStage.LvL2_open==1) {
					SelectLeveL.CountLoadLvL++;
					if (AdsShow.VersionAndroid<11) {
						AdsShow.HideBanner();
					}
					Application.LoadLevel (1);
				}

				if (Application.loadedLevel==3 & AboutStage.LvL3_open==1) {
					SelectLeveL.CountLoadLvL++;
					if (AdsShow.VersionAndroid<11) {
						AdsShow.HideBanner();
					}
					Application.LoadLevel (1);
				}

				if (Application.loadedLevel==4 & AboutStage.LvL4_open==1) {
					SelectLeveL.CountLoadLvL++;
					if (AdsShow.VersionAndroid<11) {
						AdsShow.HideBanner();
					}
					Application.LoadLevel (1);
				}

				if (Application.loadedLevel==5 & AboutStage.LvL5_open==1) {
					SelectLeveL.CountLoadLvL++;
					if (AdsShow.VersionAndroid<11) {
						AdsShow.HideBanner();
					}
					Application.LoadLevel (1);
				}

				if (Application.loadedLevel==6 & AboutStage.LvL6_open==1) {
					SelectLeveL.CountLoadLvL++;
					if (AdsShow.VersionAndroid<11) {
						AdsShow.HideBanner();
					}
					Application.LoadLevel (1);
				}
			}

			GUI.skin = Repeat;
			// Screens narrower than 800 get a fixed 64-pixel button in the bottom-right corner;
			// others get a centred button sized by SizeGUI.REPEAT.
			if(SizeGUI.ScreenW<800)
			{
				if (GUI.Button (new Rect (Screen.width - 65, Screen.height - 65, 64, 64), "") ) {
					if (AdsShow.VersionAndroid<11) {
						AdsShow.HideBanner();
					}
					Application.LoadLevel (Application.loadedLevel);
				}
			} else if (GUI.Button (new Rect (Screen.width / 2 - SizeGUI.REPEAT / 2, Screen.height - SizeGUI.REPEAT - 14, SizeGUI.REPEAT, SizeGUI.REPEAT), "")) {
				if (AdsShow.VersionAndroid<11) {
					AdsShow.HideBanner();
				}
				Application.LoadLevel (Application.loadedLevel);
			}


		}
		// Touch controls appear only off PC and only while no finish, pause or death window is
		// showing.
		if (isPC == false && FINISH == false && GamePause.PauseGame == false && !DeadWindow.ShowDeadWindow) {
			GUI.skin = JumpButtonSkin;
			if (GUI.Button(new Rect(14,Screen.height-SizeGUI.CONTROL-14,SizeGUI.CONTROL,SizeGUI.CONTROL),"")){
				JumpBoton = true;
			}

			GUI.skin = DushButtonSkin;
			// The button is always drawn, but a press counts only while TimerDusher is 0.
			if (GUI.Button(new Rect(Screen.width-SizeGUI.CONTROL-14,Screen.height-SizeGUI.CONTROL-14,SizeGUI.CONTROL,SizeGUI.CONTROL),"")&&TimerDusher==0){
				fDushBoton = true;
			}

			if (SV.DeCode (MainMenuS.MAJAK_COUNT)>0){
				GUI.skin = Majak_button;
				if (GUI.Button (new Rect (Screen.width - SizeGUI.CONTROL+5, Screen.height - SizeGUI.CONTROL*2 - 4 , SizeGUI.CONTROL - 15, SizeGUI.CONTROL - 15), "")) {
					if (CreateMajak == false){
						// Places the Majak 3 up and 1 back from the player, then lowers both the
						// in-memory count and the saved MAJAK_COUNT by one.
						Instantiate(Majak,transform.position+new Vector3(0,3,-1),Quaternion.identity);
						MainMenuS.MAJAK_COUNT = SV.InCode(SV.DeCode(MainMenuS.MAJAK_COUNT)-1);
						SV.SaveString("MAJAK_COUNT",((SV.LoadInt("MAJAK_COUNT")-1).ToString()));
						PlayerAS.PlayOneShot(MajakAudio, 1.0f);
						CreateMajak = true;
					}
				}
			}
			if (AboutOther.BDusher_buy==1){
				GUI.skin = BackDushButtonSkin;
				if (GUI.Button(new Rect(Screen.width-SizeGUI.CONTROL*2-3,Screen.height-SizeGUI.CONTROL-6,SizeGUI.CONTROL-15,SizeGUI.CONTROL-15),"") && TimerDusher==0){
					bDushBoton = true;
				}
			}

		}


	}

	/// <summary>
	/// Acts on the flags set in OnGUI during the physics step. Each flag is cleared afterwards, so
	/// one press acts only once.
	/// </summary>
	void FixedUpdate(){

		if (JumpBoton == true){
			if (grounded == true){
				PlayerJump();
			} 

			// HaveDB is false whenever grounded is true, so a single press never triggers both
			// jumps. Clearing Flying allows only one double jump per first jump.
			if (Flying==true && grounded == false && HaveDB == true){
				PlayerRB.AddForce(Vector3.up * ImpulseDBJump,ForceMode.Impulse);
				PlayerAS.PlayOneShot(AudioJump, 0.5f);
				Flying = false;
			}

			JumpBoton = false;
		}

		if (fDushBoton){
			fDusher();
			fDushBoton = false;
		}

		if (bDushBoton){
			bDusher();
			bDushBoton = false;
		}

	}

}
