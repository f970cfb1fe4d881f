/*
 * Holds prices and descriptions for four auras as static fields. Awake then fills GiveAura and the
 * four Buy_ values through SV.LoadInt, each under a key spelled like its field.
 */
using UnityEngine;

public class AboutAuras : MonoBehaviour {

	public static int GiveAura;

	/// <summary>
	/// Count of auras, matching the four price, description and Buy_ groups below.
	/// </summary>
	public static int All_Auras = 4;
	
	// 1 аура
	public static int Cost_RingAura_1 = 2900;
	public static string Desc_RingAura_1 = "Скорость вращения +10";
	public static int Buy_RingAura_1;

	//2 аура
	public static int Cost_RingAura_2 = 2900;
	public static string Desc_RingAura_2 = "Скорость движения +1";
	public static int Buy_RingAura_2;

	//3 аура
	public static int Cost_RingAura_3 = 2900;
	public static string Desc_RingAura_3 = "Импульс к Дашеру +1";
	public static int Buy_RingAura_3;

	//4 аура
	public static int Cost_Aura_4 = 10900;
	public static string Desc_Aura_4 = "Скорость вращения +12\nСкорость движения +1.1\nИмпульс к Дашеру +1";
	public static int Buy_Aura_4;
	
	void Awake() {
		GiveAura = SV.LoadInt("GiveAura");

		Buy_RingAura_1 = SV.LoadInt("Buy_RingAura_1");
		Buy_RingAura_2 = SV.LoadInt("Buy_RingAura_2");
		Buy_RingAura_3 = SV.LoadInt("Buy_RingAura_3");
		Buy_Aura_4 = SV.LoadInt("Buy_Aura_4");
	}
}
