/*
 * Turns the equipped shield level into an energy adjustment. Awake rereads the level and the three
 * Buy_ values and raises FlagGiveShield. The next Update maps GiveShield 0 to 3 onto PlusEnergy 0,
 * 6, 10 or 14 and sets MainMenuS.FullEnergy to the int read under DEAD_COUNT_ENERGYs minus
 * PlusEnergy. It then clears the flag, so this runs once per load.
 */
using UnityEngine;

public class AboutShield : MonoBehaviour {

	public static int GiveShield;
	public static int All_Shield = 3;
	public static bool FlagGiveShield = true;

	public static int PlusEnergy;

	// 1 броня
	public static int Cost_Shield_1 = 4400;
	public static string Desc_Shield_1 = "Запас энергии +6";
	public static int Buy_Shield_1;

	//2 броня
	public static int Cost_Shield_2 = 21000;
	public static string Desc_Shield_2 = "Запас энергии +10";
	public static int Buy_Shield_2;

	//3 броня
	public static int Cost_Shield_3 = 38400;
	public static string Desc_Shield_3 = "Запас энергии +14";
	public static int Buy_Shield_3;

	void Awake() {
		// A static keeps its value across scene loads: each menu load applies the shield again,
		// after MainMenuS.Start reloads FullEnergy without it.
		FlagGiveShield = true;
		GiveShield = SV.LoadInt("GiveShield");
		
		Buy_Shield_1 = SV.LoadInt("Buy_Shield_1");
		Buy_Shield_2 = SV.LoadInt("Buy_Shield_2");
		Buy_Shield_3 = SV.LoadInt("Buy_Shield_3");
	}

	void Update() {

		// Example: a stored 30 with GiveShield 2 gives PlusEnergy 10 and FullEnergy 20. A level
		// outside 0 to 3 matches no branch, so FullEnergy is left untouched and the flag stays
		// set.
		if(FlagGiveShield) {
			if(GiveShield == 0) {
				PlusEnergy = 0;
				MainMenuS.FullEnergy = SV.LoadInt("DEAD_COUNT_ENERGYs")-PlusEnergy;
				FlagGiveShield = false;
			}

			if(GiveShield == 1) {
				PlusEnergy = 6;
				MainMenuS.FullEnergy = SV.LoadInt("DEAD_COUNT_ENERGYs")-PlusEnergy;
				FlagGiveShield = false;
			}

			if(GiveShield == 2) {
				PlusEnergy = 10;
				MainMenuS.FullEnergy = SV.LoadInt("DEAD_COUNT_ENERGYs")-PlusEnergy;
				FlagGiveShield = false;
			}

			if(GiveShield == 3) {
				PlusEnergy = 14;
				MainMenuS.FullEnergy = SV.LoadInt("DEAD_COUNT_ENERGYs")-PlusEnergy;
				FlagGiveShield = false;
			}

		}
	}

}
