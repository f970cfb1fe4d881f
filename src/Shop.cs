/*
 * Draws the shop with immediate-mode GUI while MainMenuS.window_m is 4. Three static tab flags
 * choose what OnGUI shows. The module tab shows one module picture at a time, stepped by arrow
 * buttons or by a swipe that Update measures and OnGUI applies, with a buy button for module 2 or
 * 3 while it is locked. A purchase takes the price from the decoded MainMenuS.HEAD_SCORE and
 * passes the new score, the module flag and Number_forPlay_Modul to SV.SaveString.
 */
using UnityEngine;

public class Shop : MonoBehaviour {

	public AudioClip Click_Button;
	public AudioClip Click_Buy;
	/// <summary>
	/// Taken from this GameObject in Awake, and every click and purchase sound plays through it, so
	/// the object needs an AudioSource.
	/// </summary>
	AudioSource GetAS;
									
	public Texture2D Cubok;											// Кубок
	//--------------------------

	public GUISkin Back;											// Назад

	public GUISkin Label_cost;										// Стоимость
	public GUISkin Buy;												// Купить

//	Мини навигация ==============================
	public GUISkin Modul;											// Модуль
	public GUISkin Upgrade;											// Улучшение
	public GUISkin Other;											// Прочее

	public GUISkin Auras;											// Улучшить ауры
	public GUISkin Shield;											// Приобрести улучшения защиты
//	==============================================

	//--свайп----------------------
	Vector2 DeltaPositionBegan;
	Vector2 DeltaPositionEnd;
	/// <summary>
	/// Raised in Update when a swipe ends on the module tab and cleared by OnGUI once applied, so
	/// one swipe moves at most one module.
	/// </summary>
	bool HasTouch = false;
	bool TouchMove;
	//------------------------------

	public GUISkin Arrow_left;
	public GUISkin Arrow_right;
	 /// <summary>
	 /// Index of the module shown, kept between 1 and Count_All_Modul by the clamps in OnGUI. Its
	 /// default of 0 is raised to 1 on the first module-tab frame.
	 /// </summary>
	 int Count_Arrow_modul;		// просмотр модуля через аррова
	public int Count_All_Modul = 3;

	/// <summary>
	/// Read under NfPM, and each of the two buy branches adds one to it.
	/// </summary>
	public static int Number_forPlay_Modul;

	public Texture2D modul_1_open;
	public Texture2D modul_2_open;
	public Texture2D modul_2_close;
	public static int Modul_2open;
	int Price_modul_2 = 23000;

	public Texture2D modul_3_open;
	public Texture2D modul_3_close;
	public static int Modul_3open;
	int Price_modul_3 = 29900;
	
	public static int Modul_1open = 1;

//	Флаг для окон магазина
	public static bool Moduls_window;								// Модули
	public static bool Upgrade_window;								// Улучшения
	public static bool Other_window;								// Прочее

	/// <summary>
	/// Sub-screen of the upgrades tab: 0 is its menu, and 101 and 201 come from the Auras and
	/// Shield buttons. Every tab and back button resets it to 0.
	/// </summary>
	public static int shop_window;									// для оконного вида

	void Awake() {
		
		// The tab statics keep their values across scene loads, so each Awake restarts the shop on
		// the module tab.
		Moduls_window = true;
		Upgrade_window = false;
		Other_window = false;

		GetAS = GetComponent<AudioSource>();

		Number_forPlay_Modul = SV.LoadInt("NfPM");
		// 0 becomes 1, counting module 1, which OnGUI always draws open.
		if(Number_forPlay_Modul == 0) {
			Number_forPlay_Modul = 1;
		}

		Modul_2open = SV.LoadInt("modul_2_open");
		Modul_3open = SV.LoadInt("modul_3_open");

	}
	
	void Update() {
		
		// Record only the horizontal start of the first touch; the swipe test uses x alone.
		// && reads touch 0 only when there is one.
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {
			DeltaPositionBegan = new Vector2(Input.GetTouch(0).position.x, 0);
		
		} else if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) {
			DeltaPositionEnd = new Vector2(Input.GetTouch(0).position.x, 0);
			// Example: a start at x 600 and an end at 400 give 200, a leftward swipe that OnGUI
			// reads as the next module.
			DeltaPositionEnd.x = DeltaPositionBegan.x - DeltaPositionEnd.x;
			// Set only when the swipe ends while the module tab is open, where OnGUI consumes it.
			HasTouch  = MainMenuS.window_m == 4 && Moduls_window;
		}
	}
	
	void OnGUI() {

		if(MainMenuS.window_m == 4) {

//-----------------------------Модули-----------------------------------
			if (Moduls_window == true) {

				GUI.Box(new Rect(10, (SizeGUI.SCORE_BOARD_H +6), Screen.width-15, Screen.height-15), "");
				GUI.Box(new Rect(10, (SizeGUI.SCORE_BOARD_H +6), Screen.width-15, Screen.height-15), "");
// стрелки
				GUI.skin = Arrow_left;												// <
				// The picture area is width/1.6 by height/1.9, centred; on 1600x900 that is 1000
				// by about 474, starting at x 300. The arrows, width/5.8 wide, overlap its edges:
				// the left one starts near x 231 and the right one near x 1093.
				if(GUI.Button(new Rect(Screen.width/2 -Screen.width/1.6f/2 -Screen.width/(5.8f)/4, Screen.height/2 -Screen.height/1.9f/2, 
				                       Screen.width/5.8f, Screen.height/1.9f), "")) {
					Count_Arrow_modul--;
					GetAS.PlayOneShot(Click_Button, 2.0f);
				}

				GUI.skin = Arrow_right;												// >
				if(GUI.Button(new Rect(Screen.width/2 +Screen.width/1.6f/2 -Screen.width/(5.8f)/1.33f, Screen.height/2 -Screen.height/1.9f/2, 
				                       Screen.width/5.8f, Screen.height/1.9f), "")) {
					Count_Arrow_modul++;
					GetAS.PlayOneShot(Click_Button, 2.0f);
				}

				// Above 150 steps forward and below -150 steps back. A shorter swipe leaves
				// HasTouch raised without moving until the next swipe end replaces the value.
				if(DeltaPositionEnd.x > 150 & HasTouch) {
					Count_Arrow_modul++;
					HasTouch = false;
				}
				
				if(DeltaPositionEnd.x < -150 & HasTouch) {
					Count_Arrow_modul--;
					HasTouch = false;
				}


				//Ограничители данных------------------------------------------------

				if(Count_Arrow_modul < 1) {
					Count_Arrow_modul= 1;
				}
				
				if(Count_Arrow_modul > Count_All_Modul) {
					Count_Arrow_modul = Count_All_Modul;
				}

				if(Count_Arrow_modul == 1) {
					GUI.DrawTexture(new Rect(Screen.width/2 -Screen.width/1.6f/2, Screen.height/2 -Screen.height/1.9f/2, 
					                         Screen.width/1.6f, Screen.height/1.9f), modul_1_open);
				}
				
				// Modules 2 and 3 follow the same steps: the open picture if bought, otherwise the
				// locked picture, the cup icon, the price and a buy button.
				if(Count_Arrow_modul == 2) {
					if(Modul_2open == 1) {
						GUI.DrawTexture(new Rect(Screen.width/2 -Screen.width/1.6f/2, Screen.height/2 -Screen.height/1.9f/2, 
						                         Screen.width/1.6f, Screen.height/1.9f), modul_2_open);
					} else {

						GUI.DrawTexture(new Rect(Screen.width/2 -Screen.width/1.6f/2, Screen.height/2 -Screen.height/1.9f/2, 
						                         Screen.width/1.6f, Screen.height/1.9f), modul_2_close);
	// купить
						GUI.DrawTexture(new Rect(Screen.width/2 -Screen.width/2.0f/2-30, Screen.height/2 + Screen.height/1.9f/2 + 12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);
						GUI.skin = Label_cost;
						// The font size is written onto the skin asset each frame from
						// SizeGUI.FONT before the price label is laid out.
						Label_cost.label.fontSize = SizeGUI.FONT;
						GUI.Label(new Rect(Screen.width/2 -Screen.width/2.0f/2 - 18 + SizeGUI.COINT_ICON, Screen.height/2 + Screen.height/1.9f/2 + SizeGUI.COINT_ICON/2, 200, 2*SizeGUI.FONT), Price_modul_2.ToString());
						
						GUI.skin = Buy;
						if(GUI.Button(new Rect(Screen.width/2 +Screen.width/1.6f/2 -50, Screen.height/2 + Screen.height/1.9f/2 + 12, 
						                       SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), "")) {
							// The decoded score must be at least the price, or the click does
							// nothing. Example: 30000 against 23000 leaves 7000; that plain number
							// goes to SaveString under HEAD_SCOREs, while the field keeps the
							// InCode form.
							if(SV.DeCode(MainMenuS.HEAD_SCORE) >= Price_modul_2) {
								Number_forPlay_Modul += 1;
								SV.SaveString("NfPM", Number_forPlay_Modul.ToString());
								MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE)-Price_modul_2);
								SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());

								// The flag is stored and mirrored in Modul_2open, so the next
								// frame shows the open picture and no buy button.
								SV.SaveString("modul_2_open", "1");
								Modul_2open = 1;
								GetAS.PlayOneShot(Click_Buy, 2);
								}
							}
						}
					}

				if(Count_Arrow_modul == 3) {
					if(Modul_3open == 1) {
						GUI.DrawTexture(new Rect(Screen.width/2 -Screen.width/1.6f/2, Screen.height/2 -Screen.height/1.9f/2, 
						                         Screen.width/1.6f, Screen.height/1.9f), modul_3_open);
					} else {
						GUI.DrawTexture(new Rect(Screen.width/2 -Screen.width/1.6f/2, Screen.height/2 -Screen.height/1.9f/2, 
						                         Screen.width/1.6f, Screen.height/1.9f), modul_3_close);

	// купить
						GUI.DrawTexture(new Rect(Screen.width/2 -Screen.width/2.0f/2-30, Screen.height/2 + Screen.height/1.9f/2 + 12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);
						GUI.skin = Label_cost;
						Label_cost.label.fontSize = SizeGUI.FONT;
						GUI.Label(new Rect(Screen.width/2 -Screen.width/2.0f/2 - 18 + SizeGUI.COINT_ICON, Screen.height/2 + Screen.height/1.9f/2 + SizeGUI.COINT_ICON/2, 200, 2*SizeGUI.FONT), Price_modul_3.ToString());

						GUI.skin = Buy;
						if(GUI.Button(new Rect(Screen.width/2 +Screen.width/1.6f/2 -50, Screen.height/2 + Screen.height/1.9f/2 + 12, 
						                       SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), "")) {
							if(SV.DeCode(MainMenuS.HEAD_SCORE) >= Price_modul_3) {
								Number_forPlay_Modul += 1;
								SV.SaveString("NfPM", Number_forPlay_Modul.ToString());
								MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE)-Price_modul_3);
								SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());

								SV.SaveString("modul_3_open", "1");
								Modul_3open = 1;
								GetAS.PlayOneShot(Click_Buy, 2);
							  }
						   }
					    }
			       }
// Переключить окна-----------------------------------------------
				GUI.skin = Modul;
				// The tab buttons stack upward from the back button, one SIZE_NAVIAGTION apart.
				// Each resets shop_window to 0, so the upgrades tab opens on its menu.
				if(GUI.Button(new Rect(15, Screen.height-SizeGUI.SIZE_NAVIAGTION-20-SizeGUI.SIZE_NAVIAGTION-3, 
				                       SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION),"")) {
					GetAS.PlayOneShot(Click_Button, 2.0f);
					shop_window = 0;
					Moduls_window = true;							
					Upgrade_window = false;
					Other_window = false;
				}
				
				GUI.skin = Upgrade;
				if(GUI.Button(new Rect(15, Screen.height-SizeGUI.SIZE_NAVIAGTION-20-2*SizeGUI.SIZE_NAVIAGTION-3, 
				                       SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION),"")) {
					GetAS.PlayOneShot(Click_Button, 2.0f);
					shop_window = 0;
					Upgrade_window = true;						
					Moduls_window = false;
					Other_window = false;
				}
				
				GUI.skin = Other;
				if(GUI.Button(new Rect(15, Screen.height-SizeGUI.SIZE_NAVIAGTION-20-3*SizeGUI.SIZE_NAVIAGTION-3, 
				                       SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION),"")) {
					GetAS.PlayOneShot(Click_Button, 2.0f);
					shop_window = 0;
					Other_window = true;				
					Upgrade_window = false;
					Moduls_window = false;
				}

				GUI.skin = Back;										// <<
				// Leaving the shop resets the module view to 1 and shop_window to 0, so the next
				// visit starts at the first module.
				if(GUI.Button(new Rect(15, Screen.height-SizeGUI.SIZE_NAVIAGTION-7, 
				                       SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION),"") ) {
					Count_Arrow_modul = 1;
					shop_window = 0;
					MainMenuS.window_m = 1;
					GetAS.PlayOneShot(Click_Button, 2.0f);
				}
			}	// конец окна с модулями

//-----------------------------Улучшения--------------------------------	
			if (Upgrade_window == true) {
				// Only shop_window 0 draws this menu, and this OnGUI draws nothing for 101, 201 or
				// the Other tab.
				if (shop_window == 0) 	{

					GUI.Box(new Rect(10, (SizeGUI.SCORE_BOARD_H +6), Screen.width-15, Screen.height-15), "");
					GUI.Box(new Rect(10, (SizeGUI.SCORE_BOARD_H +6), Screen.width-15, Screen.height-15), "");
					
					GUI.skin = Auras;
					if(GUI.Button(new Rect(18 + SizeGUI.SIZE_NAVIAGTION, Screen.height- 2*SizeGUI.SIZE_NAVIAGTION - SizeGUI.SIZE_NAVIGATION_SHOP-3, 
		                               SizeGUI.SIZE_NAVIGATION_SHOP, SizeGUI.SIZE_NAVIGATION_SHOP),"")) {
						GetAS.PlayOneShot(Click_Button, 2.0f);
						shop_window = 101;
					}

					GUI.skin = Shield;
					if(GUI.Button(new Rect(18 + SizeGUI.SIZE_NAVIAGTION, Screen.height- 2*SizeGUI.SIZE_NAVIAGTION, 
		                               SizeGUI.SIZE_NAVIGATION_SHOP, SizeGUI.SIZE_NAVIGATION_SHOP),"")) {
						GetAS.PlayOneShot(Click_Button, 2.0f);
						shop_window = 201;
					}

// Переключить окна-----------------------------------------------
					GUI.skin = Modul;
					if(GUI.Button(new Rect(15, Screen.height-SizeGUI.SIZE_NAVIAGTION-20-SizeGUI.SIZE_NAVIAGTION-3, 
		                               SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION),"")) {
						GetAS.PlayOneShot(Click_Button, 2.0f);
						shop_window = 0;
						Moduls_window = true;							
						Upgrade_window = false;
						Other_window = false;
					}
					
					GUI.skin = Upgrade;
					if(GUI.Button(new Rect(15, Screen.height-SizeGUI.SIZE_NAVIAGTION-20-2*SizeGUI.SIZE_NAVIAGTION-3, 
		                               SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION),"")) {
						GetAS.PlayOneShot(Click_Button, 2.0f);
						shop_window = 0;
						Upgrade_window = true;						
						Moduls_window = false;
						Other_window = false;
					}
					
					GUI.skin = Other;
					if(GUI.Button(new Rect(15, Screen.height-SizeGUI.SIZE_NAVIAGTION-20-3*SizeGUI.SIZE_NAVIAGTION-3, 
		                               SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION),"")) {
						GetAS.PlayOneShot(Click_Button, 2.0f);
						shop_window = 0;
						Other_window = true;				
						Upgrade_window = false;
						Moduls_window = false;
					}
					
					GUI.skin = Back;										// <<
					if(GUI.Button(new Rect(15, Screen.height-SizeGUI.SIZE_NAVIAGTION-7, 
		                               SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION) ,"")) {
						Count_Arrow_modul = 1;
						shop_window = 0;
						MainMenuS.window_m = 1;
						GetAS.PlayOneShot(Click_Button, 2.0f);
					}
				}
			}	// конец окна с улучшениями
		}	// конец меню магазина
	}
}
