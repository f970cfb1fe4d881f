using UnityEngine;

/// <summary>
/// The stage's energy pickup: PlayerControl takes it only while EnergyON is true, then clears it.
/// </summary>
public class Energy : MonoBehaviour {

	public static bool EnergyON;

	void Awake() {
		EnergyON = true;
	}
}
