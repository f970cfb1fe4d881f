/*
 * Shows a one-time start bonus: Awake reads a saved flag, and while ShowStartBonus is 0, OnGUI
 * draws a full-screen box, the bonus image and a claim button. A click adds StartBonusNum and
 * StartBonusMajak to two MainMenuS totals, saves them, saves the flag and hides the window.
 */
using UnityEngine;

public class StartBonus : MonoBehaviour {

	public static int ShowStartBonus;
	
	public Texture2D WinStartBonus;
	public GUISkin TakeBonus;
	public AudioClip Click_Buy;
	private AudioSource GetAS;
	private int StartBonusNum = 2000;
	private int StartBonusMajak = 8; //любое 
	
	void Awake () {
		
			// Any nonzero result for that key hides the bonus.
			if(SV.LoadInt("jfhsduihfisdufh") == 0)	ShowStartBonus = 0;
			else ShowStartBonus = 1;
	}
	void Start () {
		
		GetAS = GetComponent<AudioSource>();
		
		
	}
	
	 void OnGUI(){
	 
	 if(ShowStartBonus == 0)
	 {
		GUI.Box(new Rect(5,5,Screen.width-10,Screen.height-10), "");
		GUI.DrawTexture(new Rect(Screen.width/2-SizeGUI.SCORE_WINDOW /2 , Screen.height/2 - ((SizeGUI.SCORE_WINDOW/1.533f)/2), 
		SizeGUI.SCORE_WINDOW, SizeGUI.SCORE_WINDOW/1.533f), WinStartBonus);
		
			GUI.skin = TakeBonus;
			if(GUI.Button(new Rect(Screen.width /2- SizeGUI.BOTON_CHEK /2, Screen.height/2 + (SizeGUI.SCORE_WINDOW/1.533f)/2 - SizeGUI.BOTON_CHEK/3.35f,
			SizeGUI.BOTON_CHEK, SizeGUI.BOTON_CHEK/4.35f),"Забрать" ))
			{
				// Each total goes through SV.DeCode, gets the bonus added, and goes back through
				// SV.InCode; the string that is saved is the SV.DeCode result.
				MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) + StartBonusNum);
				SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
				
				MainMenuS.MAJAK_COUNT = SV.InCode(SV.DeCode(MainMenuS.MAJAK_COUNT) + StartBonusMajak);
				SV.SaveString("MAJAK_COUNT", SV.DeCode(MainMenuS.MAJAK_COUNT).ToString());
				
				ShowStartBonus = 1;
				SV.SaveString("jfhsduihfisdufh", "15648945");
				GetAS.PlayOneShot(Click_Buy, 2F);
			}
			
		}
	}

}
