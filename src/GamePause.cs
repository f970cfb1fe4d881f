/*
 * Draws an in-game pause button with immediate-mode GUI, and while the game is paused, a pause
 * overlay with resume and sound toggle buttons. Pausing sets Time.timeScale to 0 and the static
 * PauseGame flag, and resuming restores both. While paused, the second camera and its audio
 * listener take over from the first. Start clears the flag and applies the stored sound setting to
 * the global volume.
 */
using UnityEngine;

public class GamePause : MonoBehaviour
{
	public static bool PauseGame = false; 

	public GameObject Music;

	public Camera MainCamera_1;
	public Camera MainCamera_2;
    public GUISkin InMain;
	public GUISkin Settings;
	public GUISkin Quality;

	public GUISkin ButtonPlay;
	public GUISkin PauseSkin;
	
    public GUISkin Sound_ON;
    public GUISkin Sound_OFF;

	public Texture2D Pause;

    private int window = 1;

	void Start() {

		PauseGame = false;

		if(MainMenuS.Sound_On == 1){AudioListener.volume = 1;}else{AudioListener.volume = 0;}	
		
	}
	
	void OnGUI()
	{
		GUI.skin = PauseSkin;
		
		// The pause button is hidden once the level is finished, while already paused, or while
		// the death window is shown.
		if (!PlayerControl.FINISH & !PauseGame & !DeadWindow.ShowDeadWindow){
		if (GUI.Button (new Rect(Screen.width-SizeGUI.PAUSE_BOTON-10,10,SizeGUI.PAUSE_BOTON,SizeGUI.PAUSE_BOTON), "")){	
			
			Time.timeScale=0;
			PauseGame = true;
					
			}}
        
		
		// The camera switch runs on every OnGUI pass while paused, and the resume button below
		// switches the cameras back.
		if(PauseGame == true){
			
			MainCamera_1.enabled = false;
			MainCamera_1.GetComponent<AudioListener>().enabled = false;
			
			MainCamera_2.enabled = true;
			MainCamera_2.GetComponent<AudioListener>().enabled = true;
			
			
	if(window == 1)
    {
 	GUI.Box (new Rect(Screen.width-SizeGUI.PAUSE_BOTON-12,8,SizeGUI.PAUSE_BOTON+16,SizeGUI.PAUSE_BOTON+4), "");
	// Draws a square the height of the screen, centred horizontally; at 1920x1080 it is x=420,
	// y=0, 1080 by 1080.
	GUI.DrawTexture(new Rect(Screen.width/2-Screen.height/2,Screen.height/2-Screen.height/2, Screen.height, Screen.height), Pause);
	
	GUI.skin = ButtonPlay;
	
	// Uses the same rectangle as the pause button, so the resume button appears in its place.
	if (GUI.Button (new Rect(Screen.width-SizeGUI.PAUSE_BOTON-10,10,SizeGUI.PAUSE_BOTON,SizeGUI.PAUSE_BOTON), "")){
		
           MainCamera_2.enabled = false;
		   MainCamera_2.GetComponent<AudioListener>().enabled = false;
		   
		   MainCamera_1.enabled = true;
		   MainCamera_1.GetComponent<AudioListener>().enabled = true;
		
	       Time.timeScale=1;
		   PauseGame = false;
		   
	}
	GUI.Box (new Rect(Screen.width-SizeGUI.PAUSE_BOTON-12,16+SizeGUI.PAUSE_BOTON,SizeGUI.PAUSE_BOTON+16,SizeGUI.PAUSE_BOTON+8), "");
	
	
	if (MainMenuS.Sound_On == 1){ 
		GUI.skin = Sound_OFF; 
		if (GUI.Button(new Rect(Screen.width-SizeGUI.PAUSE_BOTON-10,18+SizeGUI.PAUSE_BOTON,SizeGUI.PAUSE_BOTON+4,SizeGUI.PAUSE_BOTON+4), "")) {AudioListener.volume = 0;MainMenuS.Sound_On = 0;SV.SaveString("Sound_On","1");}}
	
	// Checked after the block above, so a click that sets Sound_On to 0 draws the other button in
	// the same pass.
	if (MainMenuS.Sound_On == 0){ 
		GUI.skin = Sound_ON; 
		if (GUI.Button(new Rect(Screen.width-SizeGUI.PAUSE_BOTON-10,18+SizeGUI.PAUSE_BOTON,SizeGUI.PAUSE_BOTON+4,SizeGUI.PAUSE_BOTON+4), "")) {AudioListener.volume = 1;MainMenuS.Sound_On = 1;SV.SaveString("Sound_On","0");}}
	
			
	
    }
		
  	}
		
		
	}
}
