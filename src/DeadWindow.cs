using UnityEngine;

/// <summary>
/// The window a death opens: back to the menu or the stage again. While ShowDeadWindow is true the
/// pause and control buttons are hidden.
/// </summary>
public class DeadWindow : MonoBehaviour {

	public static bool ShowDeadWindow;

	public GUISkin GoMenu;
	public GUISkin Repeat;

	// A static keeps its value across scene loads, so each stage load starts without the window.
	void Awake() {
		ShowDeadWindow = false;
	}

	void OnGUI() {
		if (ShowDeadWindow) {
			GUI.skin = GoMenu;
			if (GUI.Button(new Rect(Screen.width-SizeGUI.SIZE_NAVIAGTION,Screen.height/2-SizeGUI.SIZE_NAVIAGTION-2,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),"")) {
				Application.LoadLevel(0);
			}

			GUI.skin = Repeat;
			if(SizeGUI.ScreenW<800)
			{
				if (GUI.Button (new Rect (Screen.width - 65, Screen.height - 65, 64, 64), "") ) {
					Application.LoadLevel (Application.loadedLevel);
				}
			} else if (GUI.Button (new Rect (Screen.width / 2 - SizeGUI.REPEAT / 2, Screen.height - SizeGUI.REPEAT - 14, SizeGUI.REPEAT, SizeGUI.REPEAT), "")) {
				Application.LoadLevel (Application.loadedLevel);
			}
		}
	}
}
