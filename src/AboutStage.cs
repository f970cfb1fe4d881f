/*
 * Holds an open flag, a price and a smile count for each of six levels as statics. Awake fills
 * each LvLN_open and LvL_N_Smile through SV.LoadInt under a key spelled like the field, while the
 * Price_LvL_ values stay as declared.
 */
using UnityEngine;

public class AboutStage : MonoBehaviour {

	//-----------------------1 уровень---------------------------
	public static int LvL1_open;      
	public static int Price_LvL_1 = 990;					// уровень цены
	//---------------------------------------------------------------
	public static int LvL_1_Smile;						// смайлики для каждого уровня
	//-----------------------------------------------------------------
	public static int LvL2_open;
	/// <summary>
	/// Prices rise with the level number, from 990 for level 1 to 17000 for level 6; nothing in
	/// this class changes them.
	/// </summary>
	public static int Price_LvL_2 = 4350;
	public static int LvL_2_Smile;
	// ---------------------2 уровень--------------------------------
	public static int LvL3_open;
	public static int Price_LvL_3 = 8500;
	public static int LvL_3_Smile;
	// ---------------------3 уровень--------------------------------
	public static int LvL4_open;
	public static int Price_LvL_4 = 12500;
	public static int LvL_4_Smile;
	// ---------------------4 уровень--------------------------------
	public static int LvL5_open;
	public static int Price_LvL_5 = 16000;
	public static int LvL_5_Smile;
	// ---------------------5 уровень--------------------------------
	public static int LvL6_open;
	public static int Price_LvL_6 = 17000;
	public static int LvL_6_Smile;
	// ---------------------6 уровень--------------------------------
//---------------------------------------------------------------

	void Awake () {

		// Levels are read in ascending order, each open flag next to its smile value. A seventh
		// level would need both a field pair above and its two reads here.
		LvL1_open = SV.LoadInt("LvL1_open");
		LvL_1_Smile = SV.LoadInt("LvL_1_Smile");

		LvL2_open = SV.LoadInt("LvL2_open");
		LvL_2_Smile = SV.LoadInt("LvL_2_Smile");

		LvL3_open = SV.LoadInt("LvL3_open");
		LvL_3_Smile = SV.LoadInt("LvL_3_Smile");

		LvL4_open = SV.LoadInt("LvL4_open");
		LvL_4_Smile = SV.LoadInt("LvL_4_Smile");
		
		LvL5_open = SV.LoadInt("LvL5_open");
		LvL_5_Smile = SV.LoadInt("LvL_5_Smile");
		
		LvL6_open = SV.LoadInt("LvL6_open");
		LvL_6_Smile = SV.LoadInt("LvL_6_Smile");
	}
}
