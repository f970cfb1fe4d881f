using UnityEngine;

/// <summary>
/// Keeps HasNET, which gates the menu and module select, in step with the device's connection from
/// the scene's start on.
/// </summary>
public class ChekInternet : MonoBehaviour {

	public static bool HasNET;

	public static void HasConnection() {
		HasNET = Application.internetReachability != NetworkReachability.NotReachable;
	}

	void Start() {
		HasConnection();
	}

	void Update() {
		HasConnection();
	}
}
