/*
 * Runs one shop page, shown while Shop.shop_window is 201, where the player steps through shields,
 * buys them with score, and equips or unequips owned ones. Update turns the first touch's start
 * and end positions into a horizontal swipe distance and arms HasTouch. OnGUI uses that swipe at
 * most once, moves the shield index along with the arrow buttons, clamps it, and draws the chosen
 * shield. Purchases decode MainMenuS.HEAD_SCORE through SV, subtract the cost, re-encode and save
 * it. Equip changes write AboutShield.GiveShield and raise FlagGiveShield.
 */
using UnityEngine;

public class ShieldShop : MonoBehaviour {
	public AudioClip Click_Button;
	public AudioClip Click_Buy;
	public AudioClip GiveAudio;
	public AudioClip DropAudio;
	
	private AudioSource GetAS;
	
	/// <summary>
	/// One-based number of the shield on screen. It starts at 0 and is raised to 1 by the clamp on
	/// the first OnGUI pass.
	/// </summary>
	private int Count_Arrow_Shield;
	
	public Texture2D Cubok;
	public Texture2D Shield_1;
	public Texture2D Shield_2;
	public Texture2D Shield_3;
	
	public GUISkin Louse;
	public GUISkin Give;
	public GUISkin Buy;
	public GUISkin VIP;
	public GUISkin noVIP;
	public GUISkin Arrow_left;
	public GUISkin Arrow_right;
	public GUISkin Label_cost;
	public GUISkin About;
	public GUISkin Back;
	
	/// <summary>
	/// Only x is kept. After a touch ends, DeltaPositionEnd.x holds start x minus end x, so a
	/// positive value means the finger moved left.
	/// </summary>
	private Vector2 DeltaPositionBegan;
	private Vector2 DeltaPositionEnd;
	private bool HasTouch;
	private bool TouchMove;
	
	void Start() {
		GetAS = GetComponent<AudioSource>();
	}
	
	void Update() {
		// Only the first touch is read. A touch that is still moving changes neither field.
		if (Input.touchCount > 0  && Input.GetTouch(0).phase == TouchPhase.Began) {
    		DeltaPositionBegan = new Vector2(Input.GetTouch(0).position.x, 0);
    	} else if (Input.touchCount > 0  && Input.GetTouch(0).phase == TouchPhase.Ended) {
    		DeltaPositionEnd = new Vector2(Input.GetTouch(0).position.x, 0);
    		// Example: start 600 and end 400 give 200. That is over 150, so OnGUI steps to the
    		// next shield.
    		DeltaPositionEnd.x = DeltaPositionBegan.x - DeltaPositionEnd.x;
    		
    		// Set only while this page is shown. It stays set until a swipe longer than 150 pixels
    		// is used in OnGUI. A shorter one leaves it true, and the next touch end overwrites it.
    		HasTouch = Shop.shop_window == 201;
    	}
	}
	
	void OnGUI() {
		if (Shop.shop_window == 201) {
			GUI.Box(new Rect(10, SizeGUI.SCORE_BOARD_H+6, Screen.width-15, Screen.height-15), string.Empty);
			GUI.Box(new Rect(10, SizeGUI.SCORE_BOARD_H+6, Screen.width-15, Screen.height-15), string.Empty);
				AboutOther.Show_Molny_10 = 1;
				
			GUI.skin = Arrow_left;
			// Arrows are Screen.width/5.8 wide and Screen.height/1.9 tall. At width 1160 the
			// shield image spans x 290 to 870, and this button spans 240 to 440, overlapping the
			// image's left edge.
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/2f/2f-Screen.width/5.8f/4, Screen.height/2-Screen.height/1.9f/2, Screen.width/5.8f, Screen.height/1.9f), string.Empty)) {
				Count_Arrow_Shield--;
				GetAS.PlayOneShot(Click_Button, 2);
			}
				
			GUI.skin = Arrow_right;
			// At width 1160 this button starts at 870 - 200/1.33 ≈ 719.6, overlapping the image's
			// right edge.
			if (GUI.Button(new Rect(Screen.width/2+Screen.width/2f/2f-Screen.width/5.8f/1.33f, Screen.height/2-Screen.height/1.9f/2, Screen.width/5.8f, Screen.height/1.9f), string.Empty)) {
				Count_Arrow_Shield++;
				GetAS.PlayOneShot(Click_Button, 2);
			}
        	
        	// Clearing HasTouch matters because DeltaPositionEnd keeps its value after use.
        	// Without it, every later OnGUI call would step the index again.
        	if (DeltaPositionEnd.x > 150 & HasTouch) {
        		Count_Arrow_Shield++;
        		HasTouch = false;
        	}

        	if (DeltaPositionEnd.x < -150 & HasTouch) {
        		Count_Arrow_Shield--;
        		HasTouch = false;
        	}
			
			// The clamp runs after the arrows and swipes, so an out-of-range step is undone before
			// anything is drawn. The ends do not wrap. If AboutShield.All_Shield is below 1, the
			// second clamp wins and no shield block matches.
			if (Count_Arrow_Shield < 1) {
				Count_Arrow_Shield = 1;
			}
			if (Count_Arrow_Shield > AboutShield.All_Shield) {
				Count_Arrow_Shield = AboutShield.All_Shield;
			}
			
			// The three shield blocks are identical apart from the texture, the Buy_Shield flag,
			// the description, the cost and the GiveShield number, so a change to one must be
			// repeated in all three.
			if (Count_Arrow_Shield == 1) {
				GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2f)/2, Screen.height/2-Screen.height/1.9f/2, Screen.width/2f, Screen.height/1.9f), Shield_1);
				
				// Owned view: the description sits higher than in the unowned view, and an equip
				// button takes the place of the buy button.
				if (AboutShield.Buy_Shield_1 == 1) {
					GUI.skin = About;
						// Font size is written into the skin object on every draw, so a change to
						// SizeGUI.FONT shows up on the next pass.
						About.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-500, Screen.height/2+Screen.height/1.9f/2 +16, 1000, 35), AboutShield.Desc_Shield_1);
					
					GUI.skin = Give;
					// GiveShield holds the number of the equipped shield, with 0 for none. The
					// equip button is hidden for the shield already equipped.
					if (AboutShield.GiveShield != 1) {
						if (GUI.Button(new Rect((Screen.width/2+Screen.width/2f/2)-50, Screen.height/2+Screen.height/1.9f/2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) {
							AboutShield.GiveShield = 1;
							// The value is saved as a string, and FlagGiveShield is raised with
							// every change to GiveShield, unequip included.
							SV.SaveString("GiveShield", "1");
							AboutShield.FlagGiveShield = true;
							GetAS.PlayOneShot(GiveAudio, 1);
						}
					}
					
					GUI.skin = Louse;
					// This button appears on any owned shield's page and sets GiveShield to 0
					// whichever shield is equipped.
					if (GUI.Button(new Rect(Screen.width/2+Screen.width/3, Screen.height/2-SizeGUI.SIZE_NAVIAGTION/2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) {
						AboutShield.GiveShield = 0;
						SV.SaveString("GiveShield", "0");
						AboutShield.FlagGiveShield = true;
						GetAS.PlayOneShot(DropAudio, 1);
					}
				}
				
				// This is a separate if, not an else. A purchase made here sets the flag after the
				// owned branch has already been passed, so the owned controls first appear on the
				// next OnGUI pass.
				if (AboutShield.Buy_Shield_1 != 1) {
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2f)/2-30, Screen.height/2+Screen.height/1.9f/2 + 12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);
					
					GUI.skin = Label_cost;
						Label_cost.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-(Screen.width/2f)/2-18+SizeGUI.COINT_ICON, Screen.height/2+Screen.height/1.9f/2 + 12, 200, SizeGUI.FONT*2), AboutShield.Cost_Shield_1.ToString());
					
					GUI.skin = About;
						About.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-500, Screen.height/2+Screen.height/1.9f/2 + 32, 1000, SizeGUI.FONT*2), AboutShield.Desc_Shield_1);
					
					GUI.skin = Buy;
					if (GUI.Button(new Rect((Screen.width/2+Screen.width/2f/2)-50, Screen.height/2+Screen.height/1.9f/2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) {
						// HEAD_SCORE is kept in encoded form and is compared only after decoding.
						// With too little score the press does nothing and plays no sound.
						if (SV.DeCode(MainMenuS.HEAD_SCORE) >= AboutShield.Cost_Shield_1) {
							// The new balance is encoded back into memory, but the save stores the
							// decoded number under "HEAD_SCOREs". The score is saved before the
							// ownership flag.
							MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) - AboutShield.Cost_Shield_1);
							SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							
							SV.SaveString("Buy_Shield_1", "1");
							AboutShield.Buy_Shield_1 = 1;
							
							GetAS.PlayOneShot(Click_Buy, 2);
						}
					}
				}
			}
			
			// Shield 2 follows the same layout and rules as shield 1.
			if (Count_Arrow_Shield == 2) {
				GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2f)/2, Screen.height/2-Screen.height/1.9f/2, Screen.width/2f, Screen.height/1.9f), Shield_2);
				
				if (AboutShield.Buy_Shield_2 == 1) {
					GUI.skin = About;
						About.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-500, Screen.height/2+Screen.height/1.9f/2 +16, 1000, 35), AboutShield.Desc_Shield_2);
					
					GUI.skin = Give;
					if (AboutShield.GiveShield != 2) {
						if (GUI.Button(new Rect((Screen.width/2+Screen.width/2f/2)-50, Screen.height/2+Screen.height/1.9f/2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) {
							AboutShield.GiveShield = 2;
							SV.SaveString("GiveShield", "2");
							AboutShield.FlagGiveShield = true;
							GetAS.PlayOneShot(GiveAudio, 1);
						}
					}
					
					GUI.skin = Louse;
					if (GUI.Button(new Rect(Screen.width/2+Screen.width/3, Screen.height/2-SizeGUI.SIZE_NAVIAGTION/2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) {
						AboutShield.GiveShield = 0;
						SV.SaveString("GiveShield", "0");
						AboutShield.FlagGiveShield = true;
						GetAS.PlayOneShot(DropAudio, 1);
					}
				}
				
				if (AboutShield.Buy_Shield_2 != 1) {
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2f)/2-30, Screen.height/2+Screen.height/1.9f/2 + 12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);
					
					GUI.skin = Label_cost;
						Label_cost.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-(Screen.width/2f)/2-18+SizeGUI.COINT_ICON, Screen.height/2+Screen.height/1.9f/2 + 12, 200, SizeGUI.FONT*2), AboutShield.Cost_Shield_2.ToString());
					
					GUI.skin = About;
						About.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-500, Screen.height/2+Screen.height/1.9f/2 + 32, 1000, SizeGUI.FONT*2), AboutShield.Desc_Shield_2);
					
					GUI.skin = Buy;
					if (GUI.Button(new Rect((Screen.width/2+Screen.width/2f/2)-50, Screen.height/2+Screen.height/1.9f/2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) {
						if (SV.DeCode(MainMenuS.HEAD_SCORE) >= AboutShield.Cost_Shield_2) {
							MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) - AboutShield.Cost_Shield_2);
							SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							
							SV.SaveString("Buy_Shield_2", "1");
							AboutShield.Buy_Shield_2 = 1;
							
							GetAS.PlayOneShot(Click_Buy, 2);
						}
					}
				}
			}
			
			// Shield 3 follows the same layout and rules as shield 1.
			if (Count_Arrow_Shield == 3) {
				GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2f)/2, Screen.height/2-Screen.height/1.9f/2, Screen.width/2f, Screen.height/1.9f), Shield_3);
				
				if (AboutShield.Buy_Shield_3 == 1) {
					GUI.skin = About;
						About.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-500, Screen.height/2+Screen.height/1.9f/2 +16, 1000, 35), AboutShield.Desc_Shield_3);
					
					GUI.skin = Give;
					if (AboutShield.GiveShield != 3) {
						if (GUI.Button(new Rect((Screen.width/2+Screen.width/2f/2)-50, Screen.height/2+Screen.height/1.9f/2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) {
							AboutShield.GiveShield = 3;
							SV.SaveString("GiveShield", "3");
							AboutShield.FlagGiveShield = true;
							GetAS.PlayOneShot(GiveAudio, 1);
						}
					}
					
					GUI.skin = Louse;
					if (GUI.Button(new Rect(Screen.width/2+Screen.width/3, Screen.height/2-SizeGUI.SIZE_NAVIAGTION/2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) {
						AboutShield.GiveShield = 0;
						SV.SaveString("GiveShield", "0");
						AboutShield.FlagGiveShield = true;
						GetAS.PlayOneShot(DropAudio, 1);
					}
				}
				
				if (AboutShield.Buy_Shield_3 != 1) {
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2f)/2-30, Screen.height/2+Screen.height/1.9f/2 + 12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);
					
					GUI.skin = Label_cost;
						Label_cost.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-(Screen.width/2f)/2-18+SizeGUI.COINT_ICON, Screen.height/2+Screen.height/1.9f/2 + 12, 200, SizeGUI.FONT*2), AboutShield.Cost_Shield_3.ToString());
					
					GUI.skin = About;
						About.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-500, Screen.height/2+Screen.height/1.9f/2 + 32, 1000, SizeGUI.FONT*2), AboutShield.Desc_Shield_3);
					
					GUI.skin = Buy;
					if (GUI.Button(new Rect((Screen.width/2+Screen.width/2f/2)-50, Screen.height/2+Screen.height/1.9f/2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) {
						if (SV.DeCode(MainMenuS.HEAD_SCORE) >= AboutShield.Cost_Shield_3) {
							MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) - AboutShield.Cost_Shield_3);
							SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							
							SV.SaveString("Buy_Shield_3", "1");
							AboutShield.Buy_Shield_3 = 1;
							
							GetAS.PlayOneShot(Click_Buy, 2);
						}
					}
				}
			}
			
			GUI.skin = Back;
			// The Back button sits in the bottom-left corner. It resets the index so the page
			// reopens on shield 1. Setting shop_window to 0 hides the page and stops Update from
			// arming HasTouch.
			if (GUI.Button(new Rect(15, Screen.height-SizeGUI.SIZE_NAVIAGTION-7, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty)) {
				Count_Arrow_Shield = 1;
					Shop.shop_window = 0;
				GetAS.PlayOneShot(Click_Button, 2);
			}
		}
	}
}
