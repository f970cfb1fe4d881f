/*
 * Holds static shop prices and flags, and Awake reads them with defaults. Molny_10_Cost and
 * Majak_Cost stay in SV.InCode form, and a zero TimerReDusher becomes 10.
 */
using UnityEngine;

public class AboutOther : MonoBehaviour {

	public static float Koeff = 0.1f;

	public static int Molny_10_Cost;
	public static int Show_Molny_10;

	public static int Majak_Cost;

	public static int BDusher_Cost = 44000;
	public static int BDusher_buy;

	public static int ReloadDusher_Cost = 31000;
	public static int ReloadDusher_Buy;

	void Awake() {

		Molny_10_Cost = SV.InCode(SV.LoadInt("Molny_10_Cost"));
		// Compared after decoding: 500 becomes InCode(2000) and 1001 stays. Majak_Cost below works
		// the same way, with a floor of 100 and a default of 1000.
		if(SV.DeCode(Molny_10_Cost) <= 1000) {
			Molny_10_Cost = SV.InCode(2000);
		}

		Majak_Cost = SV.InCode(SV.LoadInt("Majak_Cost"));
		if(SV.DeCode(Majak_Cost) <= 100) {
			Majak_Cost = SV.InCode(1000);
		}

		BDusher_buy = SV.LoadInt("BDusher_buy");
		ReloadDusher_Buy = SV.LoadInt("ReloadDusher_Buy");

		PlayerControl.TimerReDusher = SV.LoadFloat("TimerReDusher");
		if(PlayerControl.TimerReDusher == 0) {
			PlayerControl.TimerReDusher = 10;
		}
	}
	
}
