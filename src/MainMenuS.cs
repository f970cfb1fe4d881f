/*
 * Draws the main menu with Unity's immediate-mode GUI. Start loads the sound, quality and name
 * settings and the saved counters into fields, and then every OnGUI call redraws the counters and
 * whichever window the static window_m selects. Buttons on the start window set window_m, and the
 * last-level button also sets PressLoadLastLvL. The settings window writes each choice through SV
 * and applies it at once. Because window_m, the counters and FullEnergy are static, Start sets
 * window_m back to 1 on each load, and ShowWelcome's tip cycle runs only while the start window is
 * shown.
 */
using UnityEngine;

public class MainMenuS : MonoBehaviour {

	public AudioClip Click_Button; 
	/// <summary>
	/// Filled in Awake from this object's AudioSource. Every click and the welcome sound play
	/// through it, so the object needs that component.
	/// </summary>
	private AudioSource GetAS;
	public Camera Cam;
	
	public static string pass = "PASSWORD_PLACEHOLDER";
	
	
	//текстуры
	public Texture2D Company_name;
	
	public Texture2D Cubok;
	public Texture2D Dead;
	public Texture2D Clock;
	public Texture2D Energy;
	
	//скины 
	public GUISkin Score_Border;
	public GUISkin Begin;
	public GUISkin Shops;
	public GUISkin Settings;
	public GUISkin Sound_ON;
	public GUISkin Sound_OFF;
	public GUISkin Helps;
	public GUISkin Quality;
	public GUISkin Back;
	public GUISkin LoadLastLvL;
	public GUISkin Majak_icon;
	
	
	//приветсвие
	public GUISkin WelcomeWindow;
	public AudioClip NamePlayerAudio;
	/// <summary>
	/// Set once a welcome cycle has played its sound and picked its tip, so both happen once per
	/// cycle. ShowWelcome clears it when the cycle ends.
	/// </summary>
	private bool NamePlayerAudioPlay;
	private string NamePlayer;
	private bool ShowNamePlayer;
	/// <summary>
	/// Seconds added from Time.deltaTime while the start window shows. The tip appears from 10 and
	/// the cycle restarts at 24.
	/// </summary>
	private float TimerNamePlayer;
	/// <summary>
	/// Tip index picked with Random.Range(1,10), which for ints returns 1 to 9.
	/// </summary>
	private int RandomAnswer;
	
	
	//звук
	public static int Sound_On;
	//окно старта
	public static int window_m; /*1 - старт окно 
								  2 - уровни
								  4 - магазин
								  5 - настройки
								*/
	
	
	
	//счетчик смертей
	public static int DEAD_COUNT;
	//энергия молнии
    public static int FullEnergy;
    public static bool GetReadFullEnergy;
	//очки рекорда
	public static int HEAD_SCORE;
    public static int TIME_COUNT;
	public static int MAJAK_COUNT;
	
	/// <summary>
	/// Set true only by the last-level button, together with window_m = 31. Nothing in this class
	/// sets it back to false.
	/// </summary>
	public static bool PressLoadLastLvL;
	
	void Awake()
	{
		GetAS = GetComponent<AudioSource>();
		// Time.timeScale keeps its value across scene loads in Unity, so it is reset here before
		// ShowWelcome starts adding Time.deltaTime. At 0 the welcome timer would never advance.
		Time.timeScale = 1;
	}
	
	void Start()
	{	
		// window_m is static and keeps whatever value the last screen left in it, so Start returns
		// to the start window.
		window_m = 1;
		
		//Загрузка состояния звука 
		if(SV.LoadInt("Sound_On") == 0)
		{
			// A stored 0 means sound on and any other value means off. The settings toggle saves 1
			// when muting and 0 when unmuting.
			Sound_On = 1;
			AudioListener.volume = 1f;
		}
		else
		{
			Sound_On = 0;
			AudioListener.volume = 0f;
		}
		
		// A stored 0 falls back to level 5; otherwise the stored level is applied. The settings
		// window saves only 1, 3 or 5.
		if(SV.LoadInt("Quality") == 0)
		{
			QualitySettings.SetQualityLevel(5); // ниже Fastest, а выше Fantastic
		}
		else
		{
			QualitySettings.SetQualityLevel(SV.LoadInt("Quality"));
		}
		
		if(SV.LoadString("NamePlayer") == string.Empty)
		{
			// An empty stored name becomes the default, so the welcome tip and the name field
			// never start blank.
			NamePlayer = "Player";
		}
		else
		{
			NamePlayer = SV.LoadString("NamePlayer");
		}
		
		//загрузка значений игры
		HEAD_SCORE = SV.InCode(SV.LoadInt("HEAD_SCOREs"));
		// The score, death, time and beacon counters keep the value SV.InCode returned, and every
		// display passes them through SV.DeCode.
		DEAD_COUNT = SV.InCode(SV.LoadInt("DEAD_COUNTs"));
		TIME_COUNT = SV.InCode(SV.LoadInt("TimePlay"));
		MAJAK_COUNT = SV.InCode(SV.LoadInt("MAJAK_COUNT"));
		
		// FullEnergy skips SV.InCode, unlike the counters above, and OnGUI compares it directly
		// against the energy bands.
		FullEnergy = SV.LoadInt("DEAD_COUNT_ENERGYs");
	}
	
	void OnGUI()
	{
		// Nothing is drawn, not even the menu buttons, unless ChekInternet.HasNET is true and
		// StartBonus.ShowStartBonus equals 1.
		if (ChekInternet.HasNET && StartBonus.ShowStartBonus == 1) {
		//лого возле кнопок
		GUI.DrawTexture(new Rect(Screen.width-SizeGUI.COMPANY_NAME+2,Screen.height-SizeGUI.COMPANY_NAME-8, SizeGUI.COMPANY_NAME,SizeGUI.COMPANY_NAME), Company_name);
		
		
		GUI.Box(new Rect(0,Screen.height-5,Screen.width,5), "");
		//окно счетчика смертей
		GUI.skin = Score_Border;
		Score_Border.label.fontSize = SizeGUI.FONT_BOARDs;
		GUI.Label(new Rect(1,1,SizeGUI.DEAD_BOARD_W,SizeGUI.DEAD_BOARD_H), SV.DeCode(DEAD_COUNT).ToString());
		GUI.DrawTexture(new Rect((SizeGUI.DEAD_BOARD_W/2)-(SizeGUI.DEAD_BOARD_W/2.1f),4,SizeGUI.BOARDs_ICON_W,SizeGUI.BOARDs_ICON_W), Dead);
		
		//время игры
		if(SV.DeCode(TIME_COUNT)>=0 &&  SV.DeCode(TIME_COUNT)<60)
		{
		// Play time is shown in a single unit. Under 60 it is seconds, 60 to 3599 is whole minutes
		// by integer division (125 shows 2м), and 3600 and up is whole hours (7200 shows 2ч). A
		// negative value shows no label.
		GUI.Label(new Rect(SizeGUI.TIME_BOARD_X,1,SizeGUI.TIME_BOARD_W,SizeGUI.TIME_BOARD_H), SV.DeCode(TIME_COUNT)+"с");
		}
		if(SV.DeCode(TIME_COUNT)>59 &&  SV.DeCode(TIME_COUNT)<3600)
		{
			GUI.Label(new Rect(SizeGUI.TIME_BOARD_X,1,SizeGUI.TIME_BOARD_W,SizeGUI.TIME_BOARD_H), (SV.DeCode(TIME_COUNT)/60)+"м");
		}
		if(SV.DeCode(TIME_COUNT)>=3600)
		{
		GUI.Label(new Rect(SizeGUI.TIME_BOARD_X,1,SizeGUI.TIME_BOARD_W,SizeGUI.TIME_BOARD_H), (SV.DeCode(TIME_COUNT)/3600)+"ч");
		}
		GUI.DrawTexture(new Rect(SizeGUI.TIME_BOARD_X + (SizeGUI.TIME_BOARD_W/2)-(SizeGUI.TIME_BOARD_W/2.1f),4,SizeGUI.BOARDs_ICON_W,SizeGUI.BOARDs_ICON_W), Clock);
		
			// The energy block runs on the start window, or on any window while
			// AboutOther.Show_Molny_10 is 1. That is how a full bar keeps forcing the shop open on
			// later OnGUI calls after window_m has become 4.
			if (window_m == 1 || AboutOther.Show_Molny_10 == 1) {
		GUI.Label(new Rect(1,SizeGUI.ENERGY_BOARD_Y,SizeGUI.ENERGY_BOARD_W,SizeGUI.ENERGY_BOARD_H), "");
		
		// The clamp writes back to the static field, so FullEnergy stays at -100 or above once
		// drawn and the shown percentage tops out at 200%.
		if(FullEnergy< -100)
		{
		FullEnergy = -100;
		}
		
		// A higher FullEnergy draws fewer lightning icons. The range -100 to 20 draws five, each
		// further band draws one fewer down to one icon for 81 to 99, and 100 or more draws none.
		// Each icon sits ENERGY_MOLNY_X further right than the one before.
		if(FullEnergy>= -100 && FullEnergy<=20)
		{
		GUI.DrawTexture(new Rect(2,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		GUI.DrawTexture(new Rect(2+SizeGUI.ENERGY_MOLNY_X,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		GUI.DrawTexture(new Rect(2+2*SizeGUI.ENERGY_MOLNY_X,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		GUI.DrawTexture(new Rect(2+3*SizeGUI.ENERGY_MOLNY_X,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		GUI.DrawTexture(new Rect(2+4*SizeGUI.ENERGY_MOLNY_X,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		}
		if(FullEnergy>= 21 && FullEnergy<=40)
		{
		GUI.DrawTexture(new Rect(2,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		GUI.DrawTexture(new Rect(2+SizeGUI.ENERGY_MOLNY_X,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		GUI.DrawTexture(new Rect(2+2*SizeGUI.ENERGY_MOLNY_X,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		GUI.DrawTexture(new Rect(2+3*SizeGUI.ENERGY_MOLNY_X,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		}
		if(FullEnergy>= 41 && FullEnergy<=60)
		{
		GUI.DrawTexture(new Rect(2,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		GUI.DrawTexture(new Rect(2+SizeGUI.ENERGY_MOLNY_X,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		GUI.DrawTexture(new Rect(2+2*SizeGUI.ENERGY_MOLNY_X,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		}
		if(FullEnergy>= 61 && FullEnergy<=80)
		{
		GUI.DrawTexture(new Rect(2,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		GUI.DrawTexture(new Rect(2+SizeGUI.ENERGY_MOLNY_X,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		}
		if(FullEnergy>= 81 && FullEnergy<=99)
		{
		GUI.DrawTexture(new Rect(2,SizeGUI.ENERGY_MOLNY_Y,SizeGUI.ENERGY_MOLNY_W,SizeGUI.ENERGY_MOLNY_W), Energy);
		}
		// At 100 or more the shop opens on its Other window with its upgrade and module windows
		// closed. Show_Molny_10 is set so this block keeps running, and any lower value clears it
		// on the same pass.
		if(FullEnergy >= 100)
		{
			AboutOther.Show_Molny_10 = 1;
			window_m = 4; //show shop
			
			//открытие нужного окна
            Shop.Other_window = true;
            Shop.shop_window = 0;


			//Закрытие ненужных окон
            Shop.Upgrade_window = false;
            Shop.Moduls_window = false;
		}
		else
		{
			AboutOther.Show_Molny_10 = 0;
		}
		
		
		// At or below 0 the label is 100 plus the magnitude (-30 shows 130%). From 1 to 99 it is
		// 100 minus the value (35 shows 65%), and from 100 up it is 0%.
		if(FullEnergy<=0)
		{
			GUI.Label(new Rect(SizeGUI.ENERGY_BOARDs_X,SizeGUI.ENERGY_BOARDs_Y,SizeGUI.ENERGY_BOARDs_W,SizeGUI.ENERGY_BOARDs_H), ((100+Mathf.Abs(FullEnergy))).ToString() + "%");
		}
		if(FullEnergy>0 && FullEnergy<=99)
		{
			GUI.Label(new Rect(SizeGUI.ENERGY_BOARDs_X,SizeGUI.ENERGY_BOARDs_Y,SizeGUI.ENERGY_BOARDs_W,SizeGUI.ENERGY_BOARDs_H), ((100-FullEnergy)).ToString() + "%");
		}
		if(FullEnergy>=100)
		{
			GUI.Label(new Rect(SizeGUI.ENERGY_BOARDs_X,SizeGUI.ENERGY_BOARDs_Y,SizeGUI.ENERGY_BOARDs_W,SizeGUI.ENERGY_BOARDs_H), "0%");
		}
			}
		
		//очки
		GUI.Label(new Rect(Screen.width-SizeGUI.SCORE_BOARD_W,1,SizeGUI.SCORE_BOARD_W,SizeGUI.SCORE_BOARD_H), SV.DeCode(HEAD_SCORE).ToString());
		GUI.DrawTexture(new Rect(Screen.width-(SizeGUI.SCORE_BOARD_W/2)-(SizeGUI.SCORE_BOARD_W/2.1f),4,SizeGUI.BOARDs_ICON_W+4,SizeGUI.BOARDs_ICON_W), Cubok);
		
		
		//маяки
		GUI.skin = Majak_icon;
		Majak_icon.label.fontSize = SizeGUI.FONT_BOARDs-4;
		GUI.Box(new Rect(Screen.width-SizeGUI.CONTROL+21,SizeGUI.SCORE_BOARD_H+4, SizeGUI.CONTROL-25,SizeGUI.CONTROL-25), "");
		GUI.Label(new Rect(Screen.width-SizeGUI.CONTROL-270,SizeGUI.SCORE_BOARD_H+SizeGUI.CONTROL-25-SizeGUI.FONT_BOARDs,300,50), SV.DeCode(MAJAK_COUNT).ToString()+"x");
		
		
		//самое старт окно
		if(window_m == 1)
		{
			// Called on every start-window OnGUI pass, so the welcome timer advances only while
			// this window is open and keeps its count otherwise.
			ShowWelcome();
			
			//старт
            GUI.skin = Begin;
            // The four left-hand buttons are stacked around the vertical centre, each
            // SIZE_NAVIAGTION tall with 2 px gaps: start sits above shop, shop is centred, and
            // settings and help sit below.
            if (GUI.Button(new Rect(0, Screen.height / 2 - SizeGUI.SIZE_NAVIAGTION / 2 - SizeGUI.SIZE_NAVIAGTION - 2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), "")){
				GetAS.PlayOneShot(Click_Button, 2f);
                // Only window_m changes here. This class draws nothing for 2, 4, 6 or 31, so
                // picking one just hides the start buttons.
                window_m = 2;
			}
			
			
			
			//SHOP
            GUI.skin = Shops;
            if (GUI.Button(new Rect(0, Screen.height / 2 - SizeGUI.SIZE_NAVIAGTION / 2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
            {
				GetAS.PlayOneShot(Click_Button, 2f);
                window_m = 4;
			}
			
			
			//настройки
            GUI.skin = Settings;
            if (GUI.Button(new Rect(0, Screen.height / 2 + SizeGUI.SIZE_NAVIAGTION / 2 + 2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
            {
				GetAS.PlayOneShot(Click_Button, 2f);
                window_m = 5;
			}
			
			
			//помощь
			GUI.skin = Helps;
				if(GUI.Button(new Rect(0,Screen.height/2+SizeGUI.SIZE_NAVIAGTION/2+SizeGUI.SIZE_NAVIAGTION+4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), "")){
				GetAS.PlayOneShot(Click_Button, 2f);
					window_m = 6;
			}
			
			//загрузка последнего уровня
			GUI.skin = LoadLastLvL;
				// Unlike the other buttons, this one plays no click and also raises
				// PressLoadLastLvL.
				if(GUI.Button(new Rect(Screen.width-SizeGUI.SIZE_NAVIAGTION, Screen.height/2-SizeGUI.SIZE_NAVIAGTION/2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), "")){
				PressLoadLastLvL = true;
				window_m = 31;
			}
			
			
		}
		
		
		
		
		//окно НАСТРОЙКИ
		if(window_m == 5)
		{
			//качество графики
			GUI.skin = Quality;
			Quality.label.fontSize = SizeGUI.SETTING_FONT;
			Quality.button.fontSize = SizeGUI.SETTING_FONT;
			Quality.textField.fontSize = SizeGUI.SETTING_FONT;
			
			
			GUI.Label(new Rect(-12,Screen.height/2-86,SizeGUI.SETTING_LABEL_W,SizeGUI.SETTING_LABEL_H), "Качество графики");
			
			
			if(GUI.Button(new Rect(-8,SizeGUI.SETTING_BOTON_Y,SizeGUI.SETTING_BOTON_W,SizeGUI.SETTING_BOTON_H), "Низкая"))
			{
				// Each quality button saves its level and applies it at once, and Start reads the
				// same key back on the next load.
				SV.SaveString("Quality", 1+"");
				QualitySettings.SetQualityLevel(1);
				GetAS.PlayOneShot(Click_Button, 2f);
			}
			if(GUI.Button(new Rect(-8,SizeGUI.SETTING_BOTON_Y+4+SizeGUI.SETTING_BOTON_H,SizeGUI.SETTING_BOTON_W,SizeGUI.SETTING_BOTON_H), "Хорошая"))
			{
				SV.SaveString("Quality", 3+"");
				QualitySettings.SetQualityLevel(3);
				GetAS.PlayOneShot(Click_Button, 2f);
			}
			if(GUI.Button(new Rect(-8,SizeGUI.SETTING_BOTON_Y+2*(4+SizeGUI.SETTING_BOTON_H),SizeGUI.SETTING_BOTON_W,SizeGUI.SETTING_BOTON_H), "Лучшая"))
			{
				SV.SaveString("Quality", 5+"");
				QualitySettings.SetQualityLevel(5);
				GetAS.PlayOneShot(Click_Button, 2f);
			}
			
			//ник имя
			GUI.Label(new Rect(Screen.width-SizeGUI.SETTING_LABEL_W+12,Screen.height/2-86,SizeGUI.SETTING_LABEL_W,SizeGUI.SETTING_LABEL_H), "Твое имя");
		
			// GUI.TextField returns the edited text on each pass, so NamePlayer changes as the
			// player types but is stored only on Apply. The field accepts at most 14 characters.
			NamePlayer = GUI.TextField(new Rect(Screen.width-SizeGUI.SETTING_tAREA_W,SizeGUI.SETTING_BOTON_Y,SizeGUI.SETTING_tAREA_W,SizeGUI.SETTING_tAREA_H), NamePlayer, 14);
			
			// The button is checked first, so a click with an empty name is used up without saving
			// and the stored name keeps its last value.
			if(GUI.Button(new Rect(Screen.width-SizeGUI.SETTING_BOTON_W+8,SizeGUI.SETTING_BOTON_Y+3+SizeGUI.SETTING_BOTON_H,SizeGUI.SETTING_BOTON_W,SizeGUI.SETTING_BOTON_H), "Применить") && NamePlayer != string.Empty)
			{
				SV.SaveString("NamePlayer", NamePlayer);
				GetAS.PlayOneShot(Click_Button, 2f);
			}
			
			
			
			//звук
			if(Sound_On == 1)
			 {
				 // While sound is on, this button mutes it by setting AudioListener.volume,
				 // Sound_On and the stored flag together, so Start restores the same state.
				 GUI.skin = Sound_OFF;
                if (GUI.Button(new Rect(Screen.width / 2 - SizeGUI.SIZE_NAVIAGTION / 2, Screen.height - 2 * SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
                {
                    AudioListener.volume = 0f;
                    Sound_On = 0;

                    SV.SaveString("Sound_On", 1 + "");
                }
			 }
			
			if(Sound_On == 0)
			 {
				 GUI.skin = Sound_ON;
                if (GUI.Button(new Rect(Screen.width / 2 - SizeGUI.SIZE_NAVIAGTION / 2, Screen.height - 2 * SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
                {
                    AudioListener.volume = 1f;
                    Sound_On = 1;

                    SV.SaveString("Sound_On", 0 + "");
                }
			 }
			
			
			//назад
			 GUI.skin = Back;
			 if(GUI.Button(new Rect(6,Screen.height-SizeGUI.SIZE_NAVIAGTION-7, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
			 {
				 GetAS.PlayOneShot(Click_Button, 2f);
			 		// Returns to the start window, where the welcome timer resumes from its kept
			 		// count.
			 		window_m = 1; 	
			 }
		}
		
		
		
		}//if net
	}//OnGui
	
	
	
	
	
	
	/// <summary>
	/// Each cycle counts up from 0. At 10 seconds a tip index is picked and the welcome sound plays
	/// once, and the tip box is then drawn on every call. At 24 the timer and sound flag reset, so
	/// the next cycle starts hidden.
	/// </summary>
	void ShowWelcome()
	{
		
		if(ShowNamePlayer == false)
		{
			TimerNamePlayer+=Time.deltaTime;
			
			if(TimerNamePlayer >= 10)
			{
				if(NamePlayerAudioPlay == false)
				{
					RandomAnswer = Random.Range(1,10);
					
					GetAS.PlayOneShot(NamePlayerAudio, 2f);
					NamePlayerAudioPlay = true;
				}
				
				GUI.skin = WelcomeWindow;
				WelcomeWindow.box.fontSize = SizeGUI.WELCOME_FONT;
				
				// Tip 1 greets the player with NamePlayer as loaded or as edited in settings; the
				// other tips are fixed texts.
				if(RandomAnswer == 1)
				{
				GUI.Box(new Rect(Screen.width/2-SizeGUI.WELCOME_W/2,Screen.height-SizeGUI.WELCOME_H-12,SizeGUI.WELCOME_W,SizeGUI.WELCOME_H), "Добро пожаловать в игру! \n"+NamePlayer);
			    }
				
				if(RandomAnswer == 2)
				{
				GUI.Box(new Rect(Screen.width/2-SizeGUI.WELCOME_W/2,Screen.height-SizeGUI.WELCOME_H-12,SizeGUI.WELCOME_W,SizeGUI.WELCOME_H), "Самое время поставить \n новый рекорд!");
				}
				
				if(RandomAnswer == 3)
				{
				GUI.Box(new Rect(Screen.width/2-SizeGUI.WELCOME_W/2,Screen.height-SizeGUI.WELCOME_H-12,SizeGUI.WELCOME_W,SizeGUI.WELCOME_H), "Не забывай пополнять \n энергию модуля!");
				}
				
				if(RandomAnswer == 4)
				{
				GUI.Box(new Rect(Screen.width/2-SizeGUI.WELCOME_W/2,Screen.height-SizeGUI.WELCOME_H-12,SizeGUI.WELCOME_W,SizeGUI.WELCOME_H), "Скорость модуля в воздухе выше, \n чем на платформе!");
				}
				
				if(RandomAnswer == 5)
				{
				GUI.Box(new Rect(Screen.width/2-SizeGUI.WELCOME_W/2,Screen.height-SizeGUI.WELCOME_H-12,SizeGUI.WELCOME_W,SizeGUI.WELCOME_H), "Новые уровни уже скоро!");
				}
				
				if(RandomAnswer == 6)
				{
				GUI.Box(new Rect(Screen.width/2-SizeGUI.WELCOME_W/2,Screen.height-SizeGUI.WELCOME_H-12,SizeGUI.WELCOME_W,SizeGUI.WELCOME_H), "Больше инструкций в\nразделе 'Help'");
				}
				
				if(RandomAnswer == 7)
				{
				GUI.Box(new Rect(Screen.width/2-SizeGUI.WELCOME_W/2,Screen.height-SizeGUI.WELCOME_H-12,SizeGUI.WELCOME_W,SizeGUI.WELCOME_H), "Veni, vidi, vici !");
				}
				
				if(RandomAnswer == 8)
				{
				GUI.Box(new Rect(Screen.width/2-SizeGUI.WELCOME_W/2,Screen.height-SizeGUI.WELCOME_H-12,SizeGUI.WELCOME_W,SizeGUI.WELCOME_H), "Всегда оставляй Coints'ы\nна покупку энергии!");
				}
				
				if(RandomAnswer == 9)
				{
				GUI.Box(new Rect(Screen.width/2-SizeGUI.WELCOME_W/2,Screen.height-SizeGUI.WELCOME_H-12,SizeGUI.WELCOME_W,SizeGUI.WELCOME_H), "NickName можно поменять\nв Настройках!");
				}
				
				if(RandomAnswer == 10)
				{
				GUI.Box(new Rect(Screen.width/2-SizeGUI.WELCOME_W/2,Screen.height-SizeGUI.WELCOME_H-12,SizeGUI.WELCOME_W,SizeGUI.WELCOME_H), "Всегда оставляй Coints'ы\nна покупку энергии!");
				}
				
				
				
				// Resetting the timer here makes the tip box disappear on the next call until 10
				// seconds pass again.
				if(TimerNamePlayer >= 24)
				{
					TimerNamePlayer = 0;
					NamePlayerAudioPlay = false;
					ShowNamePlayer = false;
				}
			}
			
		}
	}
}
