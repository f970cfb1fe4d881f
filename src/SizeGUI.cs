/*
 * Picks pixel sizes, font sizes and a few positions for the immediate-mode GUI from the current
 * screen width, and publishes them as static fields that other scripts read when they draw. Update
 * runs again every frame, so a change of resolution or orientation takes effect on the next frame.
 * Widths fall into up to five tiers: 480 or less, 481–860, 861–1279, 1280–1919 and 1920–4096. Some
 * groups merge the lower tiers into one. Because the fields are static, every instance writes the
 * same values, and they stay 0 until an enabled instance has run Update once.
 */
using UnityEngine;

public class SizeGUI : MonoBehaviour {
	/// <summary>
	/// Copies of Screen.width and Screen.height as floats, refreshed at the start of each Update;
	/// every tier test below compares against ScreenW.
	/// </summary>
	public static float ScreenW, ScreenH;
	
	
	//размеры поля
    public static int SIZE_NAVIAGTION;
    public static int SIZE_NAVIGATION_SHOP;
    public static int PAUSE_BOTON;
	public static int REPEAT;
	
	//размер кнопок
	public static int CONTROL;
	public static int COINT_ICON;
	public static int FONT_NAME;
	public static int FONT;
	public static int COMPANY_NAME;
	//Надписи в игре
	
	public static int SCORE_BOARD_W, SCORE_BOARD_H;
	public static int DEAD_BOARD_W, DEAD_BOARD_H;
	public static int TIME_BOARD_W, TIME_BOARD_H, TIME_BOARD_X;
	public static int ENERGY_BOARD_W, ENERGY_BOARD_H, ENERGY_BOARD_Y;
	public static int ENERGY_MOLNY_W, ENERGY_MOLNY_X, ENERGY_MOLNY_Y;
	public static int ENERGY_BOARDs_W, ENERGY_BOARDs_H, ENERGY_BOARDs_X, ENERGY_BOARDs_Y;
	
	public static int BOARDs_ICON_W, FONT_BOARDs;
	
	public static int JUMPR_ICON, CLOCK_ICON, FONT_ICON;
	
	public static int DUSHER_ICON, DUSHER_ICON_W, DUSHER_ICON_H;
	public static int BOX_STAGE_W, FONT_BOX_STAGE;
	
	public static int FONT_Oops;
	
	
	
	//Результат за уровнь
	
	public static int SCORE_WINDOW; 
	public static int SCORE_LABEL; public static int SCORE_LABLE_FONT;
	public static int SCORE_LABEL_2; public static int SCORE_LABEL_FONT_2;
	public static float SCORE_LBL_2_Y;
	public static int HR_W;
	public static int JUMPR_STAT;
	public static int TIME_STAT;
	public static int FONT_FOR_STAT;
	public static int TIMEBONUS;
	public static int FONT_TIMEBONUS;
	
	//Приветствие
	public static int WELCOME_W, WELCOME_H, WELCOME_FONT;
	
	//Настройки
	
	public static int SETTING_LABEL_W, SETTING_LABEL_H; 
	public static int SETTING_BOTON_W, SETTING_BOTON_H, SETTING_BOTON_Y;	
	public static int SETTING_tAREA_W, SETTING_tAREA_H, SETTING_FONT;
	//Проверка покупки
	public static int WINDOW_CHEK, FONT_WIND_CHEK;
	public static int BOTON_CHEK, FONT_BOTON_CHEK;
	
	void Update () {
		
		ScreenW = Screen.width;
		ScreenH = Screen.height;
		
		
		//размеры увеличивающейся основы при горизонтале
		if(ScreenW <= 480)SIZE_NAVIAGTION =  48;			if(ScreenW <= 480)SIZE_NAVIGATION_SHOP = 64; 			if(ScreenW <= 480)PAUSE_BOTON = 38;
		if(ScreenW> 480 & ScreenW <= 860)SIZE_NAVIAGTION =  60;	if(ScreenW> 480 & ScreenW <= 860)SIZE_NAVIGATION_SHOP = 76;		if(ScreenW> 480 & ScreenW <= 860)PAUSE_BOTON = 42; 	if(ScreenW> 480 & ScreenW <= 860)REPEAT = 156;
		if(ScreenW> 860 & ScreenW < 1280)SIZE_NAVIAGTION =  68;	if(ScreenW> 860 & ScreenW < 1280)SIZE_NAVIGATION_SHOP = 84;		if(ScreenW> 860 & ScreenW < 1280)PAUSE_BOTON = 52; 	if(ScreenW> 860 & ScreenW < 1280)REPEAT = 190;
		if(ScreenW>= 1280 & ScreenW < 1920)SIZE_NAVIAGTION =  94;	if(ScreenW>= 1280 & ScreenW < 1920)SIZE_NAVIGATION_SHOP = 110;	if(ScreenW>= 1280 & ScreenW < 1920)PAUSE_BOTON = 75; 	if(ScreenW>= 1280 & ScreenW < 1920)REPEAT = 234;
		if(ScreenW>= 1920  & ScreenW <= 4096)SIZE_NAVIAGTION =  127;    if(ScreenW>= 1920  & ScreenW <= 4096)SIZE_NAVIGATION_SHOP = 143;if(ScreenW>= 1920  & ScreenW <= 4096)PAUSE_BOTON = 95; 	if(ScreenW>= 1920  & ScreenW <= 4096)REPEAT = 288;
		
		
		//размер кнопок
		if(ScreenW <= 480)CONTROL = 64;
		if(ScreenW> 480 & ScreenW <= 860)CONTROL = 76;
		if(ScreenW> 860 & ScreenW < 1280)CONTROL = 88;
		if(ScreenW>= 1280 & ScreenW < 1920)CONTROL = 120;
		if(ScreenW>= 1920  & ScreenW <= 4096)CONTROL = 144;
		//Надписи в игре
		//Icon монеты и кол-во
		if(ScreenW <= 480){COINT_ICON = 20; FONT_NAME = 14; FONT = 16;}
		if(ScreenW > 480 & ScreenW <= 860){COINT_ICON = 26; FONT_NAME = 18; FONT = 20;}
		if(ScreenW> 860 & ScreenW < 1280){COINT_ICON = 32; FONT_NAME = 20; FONT = 22;}
		if(ScreenW>= 1280 & ScreenW < 1920){COINT_ICON = 38; FONT_NAME = 28; FONT = 30;}
		if(ScreenW>= 1920  & ScreenW <= 4096){COINT_ICON = 46; FONT_NAME = 36; FONT = 40;}
		
		//Размеры региона информации в игре и её размер
		
		if(ScreenW <= 860)    	
		{ 
		// The in-game boards use four tiers, and every width up to 860 shares this smallest set.
		// Inside each block the positions are built from sizes assigned earlier in the same block,
		// so the width and height assignments must stay ahead of the X and Y ones.
		COMPANY_NAME = 48; FONT_BOARDs = 19;
		SCORE_BOARD_W = 180; SCORE_BOARD_H = 25; BOARDs_ICON_W = 19;
		DEAD_BOARD_W = 100; DEAD_BOARD_H = 25;
		// TIME_BOARD_X starts 6 pixels past the dead board's width: 100 + 6 = 106 here.
		TIME_BOARD_W = 100; TIME_BOARD_H = 25; TIME_BOARD_X = DEAD_BOARD_W + 6;
		// ENERGY_BOARD_Y sits 3 pixels below the dead board: 25 + 3 = 28.
		ENERGY_BOARD_W = 162; ENERGY_BOARD_H= 42; ENERGY_BOARD_Y = DEAD_BOARD_H + 3;
		// This is the offset that centres a 60-wide board across the 162-wide energy board, using
		// integer division: 81 - 30 = 51. The wider tiers give 71, 76 and 115.
		ENERGY_BOARDs_W = 60; ENERGY_BOARDs_H= 25; ENERGY_BOARDs_X = ENERGY_BOARD_W/2 - ENERGY_BOARDs_W/2;
		// Stacks under both the dead board and the energy board with a 5-pixel gap: 25 + 42 + 5 =
		// 72.
		ENERGY_BOARDs_Y = DEAD_BOARD_H + ENERGY_BOARD_H + 5;
		
		// ENERGY_MOLNY_X is ENERGY_MOLNY_W less 10 (40 - 10 = 30), and ENERGY_MOLNY_Y is
		// DEAD_BOARD_H plus 4 (29).
		ENERGY_MOLNY_W = 40; ENERGY_MOLNY_X = ENERGY_MOLNY_W - 10; ENERGY_MOLNY_Y = DEAD_BOARD_H + 4;
		
		JUMPR_ICON = 42; CLOCK_ICON = 40; FONT_ICON = 26;
		
		DUSHER_ICON = 42; DUSHER_ICON_W = 92; DUSHER_ICON_H = 8;
		
		BOX_STAGE_W = 260; FONT_BOX_STAGE = 13;
		}
		
		if(ScreenW > 860 & ScreenW < 1280)    	
		{ 
		COMPANY_NAME = 58; FONT_BOARDs = 22;
		SCORE_BOARD_W = 240; SCORE_BOARD_H = 30; BOARDs_ICON_W = 23;
		DEAD_BOARD_W = 160; DEAD_BOARD_H = 30;
		TIME_BOARD_W = 160; TIME_BOARD_H = 30; TIME_BOARD_X = DEAD_BOARD_W + 6;
		ENERGY_BOARD_W = 222; ENERGY_BOARD_H= 52; ENERGY_BOARD_Y = DEAD_BOARD_H + 3;
		ENERGY_BOARDs_W = 80; ENERGY_BOARDs_H= 30; ENERGY_BOARDs_X = ENERGY_BOARD_W/2 - ENERGY_BOARDs_W/2;
		ENERGY_BOARDs_Y = DEAD_BOARD_H + ENERGY_BOARD_H + 5;
		
		ENERGY_MOLNY_W = 50; ENERGY_MOLNY_X = ENERGY_MOLNY_W - 10; ENERGY_MOLNY_Y = DEAD_BOARD_H + 4;
		
		JUMPR_ICON = 52; CLOCK_ICON = 50; FONT_ICON = 34;
		
		DUSHER_ICON = 52; DUSHER_ICON_W = 122; DUSHER_ICON_H = 10;
		
		BOX_STAGE_W = 300; FONT_BOX_STAGE = 15;
		}
		
		if(ScreenW >= 1280 & ScreenW < 1920 )    	
		{ 
		COMPANY_NAME = 68; FONT_BOARDs = 25;
		SCORE_BOARD_W = 300; SCORE_BOARD_H = 35; BOARDs_ICON_W = 28;	
		DEAD_BOARD_W = 200; DEAD_BOARD_H = 35;
		TIME_BOARD_W = 200; TIME_BOARD_H = 35; TIME_BOARD_X = DEAD_BOARD_W + 6;
		ENERGY_BOARD_W = 272; ENERGY_BOARD_H= 62; ENERGY_BOARD_Y = DEAD_BOARD_H + 3;
		ENERGY_BOARDs_W = 120; ENERGY_BOARDs_H= 35; ENERGY_BOARDs_X = ENERGY_BOARD_W/2 - ENERGY_BOARDs_W/2;
		ENERGY_BOARDs_Y = DEAD_BOARD_H + ENERGY_BOARD_H + 5;
		
		ENERGY_MOLNY_W = 60; ENERGY_MOLNY_X = ENERGY_MOLNY_W - 10; ENERGY_MOLNY_Y = DEAD_BOARD_H + 4;
		
		JUMPR_ICON = 62; CLOCK_ICON = 60; FONT_ICON = 42;
		
		DUSHER_ICON = 62; DUSHER_ICON_W = 152; DUSHER_ICON_H = 12;
		
		BOX_STAGE_W = 380; FONT_BOX_STAGE = 19;
		}
		
		if(ScreenW >= 1920 & ScreenW <= 4096 )    	
		{ 
		COMPANY_NAME = 98; FONT_BOARDs = 39;
		SCORE_BOARD_W = 400; SCORE_BOARD_H = 55; BOARDs_ICON_W = 48;
		DEAD_BOARD_W = 260; DEAD_BOARD_H = 55;
		TIME_BOARD_W = 260; TIME_BOARD_H = 55; TIME_BOARD_X = DEAD_BOARD_W + 6;
		ENERGY_BOARD_W = 380; ENERGY_BOARD_H= 86; ENERGY_BOARD_Y = DEAD_BOARD_H + 3;
		ENERGY_BOARDs_W = 150; ENERGY_BOARDs_H= 55; ENERGY_BOARDs_X = ENERGY_BOARD_W/2 - ENERGY_BOARDs_W/2;
		ENERGY_BOARDs_Y = DEAD_BOARD_H + ENERGY_BOARD_H + 5;
		ENERGY_BOARDs_Y = DEAD_BOARD_H + ENERGY_BOARD_H + 5;
		
		ENERGY_MOLNY_W = 80; ENERGY_MOLNY_X = ENERGY_MOLNY_W - 10; ENERGY_MOLNY_Y = DEAD_BOARD_H + 4;
		
		JUMPR_ICON = 84; CLOCK_ICON = 82; FONT_ICON = 60;
		
		DUSHER_ICON = 84; DUSHER_ICON_W = 182; DUSHER_ICON_H = 14;
		
		BOX_STAGE_W = 540; FONT_BOX_STAGE = 29;
		}
		
		
		
		
		
		//Результат за уровень
		if(ScreenW <= 480)
		{ 
		 // The level-result sizes use five tiers; the two smallest share SCORE_WINDOW and
		 // SCORE_LABEL and differ only in FONT_Oops.
		 FONT_Oops = 64;
		 // SCORE_WINDOW is a window width whose matching height is SCORE_WINDOW/1.533f, for
		 // example 460/1.533 ≈ 300.
		 SCORE_WINDOW = 460;
		 SCORE_LABEL = 340; SCORE_LABLE_FONT = 98;
		}
		if(ScreenW >480 & ScreenW <= 860)
		{ 
		 FONT_Oops = 90;
		 SCORE_WINDOW = 460;
		 SCORE_LABEL = 340; SCORE_LABLE_FONT = 98;
		}
		if(ScreenW> 860 & ScreenW < 1280)
		{ 
		 FONT_Oops = 136;
		 SCORE_WINDOW = 500;
		 SCORE_LABEL = 380; SCORE_LABLE_FONT = 110;
		}
		
		if(ScreenW>= 1280 & ScreenW < 1920)
		{ 
		 FONT_Oops = 182;
		 SCORE_WINDOW = 580; 
		 SCORE_LABEL = 460; SCORE_LABLE_FONT = 134;
		}
		
		if(ScreenW>= 1920  & ScreenW <= 4096)
		{ 
		 FONT_Oops = 288;
		 SCORE_WINDOW = 700; 
		 SCORE_LABEL = 580; SCORE_LABLE_FONT = 182;
		}
		//Статистика за уровень
		if(ScreenW < 1280)
		{ 
		// Statistics sizes use three tiers, and every width below 1280 shares this set.
		SCORE_LABEL_2 = 252; SCORE_LABEL_FONT_2 = 76; //По этой переменной определять положение всех следующих табличек по Y
		HR_W = 372; JUMPR_STAT = 72; TIME_STAT = 144; FONT_FOR_STAT = 34;
		TIMEBONUS = 172;  FONT_TIMEBONUS = 38;
		}

		if(ScreenW>= 1280 & ScreenW < 1920)
		{ 
		SCORE_LABEL_2 = 292; SCORE_LABEL_FONT_2 = 96; 
		HR_W = 412; JUMPR_STAT = 112; TIME_STAT = 194; FONT_FOR_STAT = 50;
		TIMEBONUS = 212;  FONT_TIMEBONUS = 46;
		}
		
		if(ScreenW>= 1920  & ScreenW <= 4096)
		{ 
		SCORE_LABEL_2 = 372; SCORE_LABEL_FONT_2 = 126;
		HR_W = 492; JUMPR_STAT = 172; TIME_STAT = 260; FONT_FOR_STAT = 76;
		TIMEBONUS = 292; FONT_TIMEBONUS = 62;
		}
		
		// This runs after SCORE_WINDOW and SCORE_LABEL_2 are set for this frame, because it
		// depends on both. The first two terms give the top edge of a window SCORE_WINDOW/1.533f
		// high centred vertically, and Screen.height/2 is integer division. The last term adds a
		// fraction of SCORE_LABEL_2. For 1920x1080: 540 - 700/1.533/2 ≈ 311.7, plus 372/3.15/4.6 ≈
		// 25.7, giving about 337.4.
		SCORE_LBL_2_Y = (Screen.height/2) - (SCORE_WINDOW/1.533f/2) + ((SCORE_LABEL_2/3.15f) / 4.6f);  
		
		//Приветствие
		if(ScreenW <= 860)    	
		{ 
		WELCOME_W = 300; WELCOME_H = 40; WELCOME_FONT = 18;
		}
		
		if(ScreenW > 860 & ScreenW < 1280)    	
		{ 
		WELCOME_W = 450; WELCOME_H = 60; WELCOME_FONT = 26;
		}
		
		if(ScreenW >= 1280 & ScreenW < 1920 )    	
		{ 
		WELCOME_W = 600; WELCOME_H = 80; WELCOME_FONT = 34;
		}
		
		if(ScreenW >= 1920 & ScreenW <= 4096 )    	
		{ 
		WELCOME_W = 800; WELCOME_H = 106; WELCOME_FONT = 44;
		}
		//Настройки
		if(ScreenW < 1280)
		{
		SETTING_LABEL_W = 250; SETTING_LABEL_H = 25;
		// The button sits SETTING_LABEL_H plus a gap below a point 86 pixels above the vertical
		// centre. For a 720-high screen: 360 - 86 + 25 + 3 = 302. The top tier uses a 6-pixel gap.
		SETTING_BOTON_W = 160; SETTING_BOTON_H = 36; SETTING_BOTON_Y = (Screen.height/2) - 86 + SETTING_LABEL_H + 3;
		SETTING_tAREA_W = 220; SETTING_tAREA_H = 26; SETTING_FONT = 16;
		}
		if(ScreenW >= 1280 & ScreenW < 1920)
		{ 
		SETTING_LABEL_W = 320; SETTING_LABEL_H = 35;
		SETTING_BOTON_W = 210; SETTING_BOTON_H = 46; SETTING_BOTON_Y = (Screen.height/2) - 86 + SETTING_LABEL_H + 3;
		SETTING_tAREA_W = 280; SETTING_tAREA_H = 36; SETTING_FONT = 18;
		}
		
		if(ScreenW >= 1920  & ScreenW <= 4096)
		{ 
		SETTING_LABEL_W = 440; SETTING_LABEL_H = 55;
		SETTING_BOTON_W = 330; SETTING_BOTON_H = 65; SETTING_BOTON_Y = (Screen.height/2) - 86 + SETTING_LABEL_H + 6;
		SETTING_tAREA_W = 400; SETTING_tAREA_H = 46; SETTING_FONT = 31;
		}
		//Проверка покупки
		if(ScreenW < 1280)
		{
		// StartBonus uses BOTON_CHEK as its button width, with height BOTON_CHEK/4.35f.
		WINDOW_CHEK = 460; FONT_WIND_CHEK = 27;
		BOTON_CHEK = 296; FONT_BOTON_CHEK = 34;
		}
		if(ScreenW >= 1280 & ScreenW < 1920)
		{ 
		WINDOW_CHEK = 500; FONT_WIND_CHEK = 29;
		BOTON_CHEK = 336; FONT_BOTON_CHEK = 56;
		}
		
		if(ScreenW >= 1920  & ScreenW <= 4096)
		{ 
		WINDOW_CHEK = 580; FONT_WIND_CHEK = 33;
		BOTON_CHEK = 416; FONT_BOTON_CHEK = 90;
		}
	}
	
	
}
