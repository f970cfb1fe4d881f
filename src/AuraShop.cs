/*
 * Draws a paged aura shop whenever Shop.shop_window is 101. On it the player flips through auras,
 * buys them with the HEAD_SCORE balance and picks one as the active aura. Update only turns finger
 * swipes into a horizontal distance and a pending flag. OnGUI turns that flag or the arrow buttons
 * into a page change, clamps the page and draws it. Purchase and selection state lives in static
 * fields of AboutAuras and MainMenuS, and each change is also passed to SV.SaveString under a
 * string key. Because of this, a page switches from its buy layout to its give/drop layout on the
 * next GUI pass.
 */
using UnityEngine;

public class AuraShop : MonoBehaviour {

    // Звук--
    public AudioClip Click_Button;
    public AudioClip Click_Buy;
    public AudioClip GiveAudio;
    public AudioClip DropAudio;
    private AudioSource GetAS;

    /// <summary>
    /// Index of the aura page being shown. It starts at 0 and OnGUI clamps it to at least 1 before
    /// any page is drawn. Only the values 1 to 4 have a page below, and the Back button resets it
    /// to 1.
    /// </summary>
    private int Count_Arrow_Auras;

	public Texture2D Cubok;
	public Texture2D RingAura_1;
	public Texture2D RingAura_2;
	public Texture2D RingAura_3;
	public Texture2D Aura_4;
	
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
    /// Only the x coordinate of these vectors is used, and y is always set to 0. Once a touch ends,
    /// DeltaPositionEnd.x holds the start x minus the end x, so a finger moving left gives a
    /// positive value.
    /// </summary>
    private Vector2 DeltaPositionBegan;
    private Vector2 DeltaPositionEnd;
    /// <summary>
    /// True while a finished swipe is waiting for OnGUI to act on it.
    /// </summary>
    private bool HasTouch = false;
    private bool TouchMove;

    void Start()
    {
        // Every sound on this page is played through GetAS, so the object needs an AudioSource
        // component for the button handlers to work.
        GetAS = this.GetComponent<AudioSource>();
    }
    void Update()
    {
        // Only the first touch is tracked. A swipe is that touch's Began phase followed by its
        // Ended phase, and any movement in between is ignored.
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            DeltaPositionBegan = new Vector2(Input.GetTouch(0).position.x, 0);
        }
        else if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            DeltaPositionEnd = new Vector2(Input.GetTouch(0).position.x, 0);
            // Example: starting at x=600 and ending at x=400 gives 200, which OnGUI reads as a
            // swipe to the next aura. Starting at 400 and ending at 600 gives -200, which goes
            // back one aura.
            DeltaPositionEnd.x = DeltaPositionBegan.x - DeltaPositionEnd.x;
            // The swipe is only recorded here, and only while this page is shown; OnGUI consumes it
            // and clears the flag, so one swipe turns at most one page.
            HasTouch = Shop.shop_window == 101;
        }
    }
	
	void OnGUI()
	{
		// Nothing on this page is drawn or handled unless the shared Shop.shop_window value
		// selects it.
		if(Shop.shop_window==101)
		{
			GUI.Box(new Rect(10,SizeGUI.SCORE_BOARD_H+6,Screen.width-15,Screen.height-15),"");
			GUI.Box(new Rect(10,SizeGUI.SCORE_BOARD_H+6,Screen.width-15,Screen.height-15),"");
		    
            GUI.skin = Arrow_left;
		    // The arrows flank the aura image, which is half the screen wide and 1/1.9 of its
		    // height, centred. Example on 1000×760: the image spans x 250 to 750 and y 180 to 580.
		    // Each arrow is about 172 wide, with the left one at x≈207 and the right one at x≈620.
		    if(GUI.Button(new Rect(Screen.width/2-Screen.width/2f/2-Screen.width/5.8f/4,Screen.height/2-Screen.height/1.9f/2,Screen.width/5.8f,Screen.height/1.9f),""))
		    {
                Count_Arrow_Auras--; GetAS.PlayOneShot(Click_Button, 2.0F);
		    }
		    GUI.skin = Arrow_right;
		    if(GUI.Button(new Rect(Screen.width/2+Screen.width/2f/2-Screen.width/5.8f/1.33f,Screen.height/2-Screen.height/1.9f/2,Screen.width/5.8f,Screen.height/1.9f),""))
		    {
                Count_Arrow_Auras++; GetAS.PlayOneShot(Click_Button, 2.0F);
		    }

            // Swipes of 150 pixels or less leave HasTouch set but change nothing. This is
            // harmless, since the next finished touch overwrites both the distance and the flag.
            if (DeltaPositionEnd.x > 150 && HasTouch == true)
            {
                Count_Arrow_Auras++;
                HasTouch = false;
            }
            if (DeltaPositionEnd.x < -150 && HasTouch == true)
            {
                Count_Arrow_Auras--;
                HasTouch = false;
            }
            // The clamp runs after the arrow and swipe steps, so the page stays within 1 to
            // AboutAuras.All_Auras. Pressing left on the first page or right on the last page only
            // plays the click sound.
            if (Count_Arrow_Auras < 1)
            {
                Count_Arrow_Auras = 1;
            }
            if (Count_Arrow_Auras > AboutAuras.All_Auras)
            {
                Count_Arrow_Auras = AboutAuras.All_Auras;
            }

		    if(Count_Arrow_Auras==1)
		    {
			    // This is the same centred rectangle that the arrow positions are built around.
			    GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/2f,Screen.height/1.9f),RingAura_1);
                // In the owned layout there is no cost row, so the description sits 16 pixels
                // below the image instead of 32.
                if (AboutAuras.Buy_RingAura_1 == 1)
                {
                    GUI.skin = About;
                    GUI.skin.label.fontSize = SizeGUI.FONT;
                    GUI.Label(new Rect(Screen.width/2-500,Screen.height/2+Screen.height/1.9f/2+16, 1000, 2 * SizeGUI.FONT), AboutAuras.Desc_RingAura_1);
                    GUI.skin = Give;
                    // The && short-circuits, so the Give button is not even drawn while this aura
                    // is already the chosen one, that is, while GiveAura equals its page number.
                    if (AboutAuras.GiveAura != 1 && GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2f / 2 - 50, Screen.height / 2 + Screen.height / 1.9f / 2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
                    {
                        // GiveAura holds the page number of the chosen aura, and the same number
                        // is saved as text.
                        AboutAuras.GiveAura = 1; SV.SaveString("GiveAura", "1"); GetAS.PlayOneShot(GiveAudio, 1.0F); 
                    }
                    GUI.skin = Louse;
                    // The Louse button appears on every owned aura page. It sets GiveAura to 0
                    // whichever aura was chosen.
                    if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 3, Screen.height / 2 - SizeGUI.SIZE_NAVIAGTION / 2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
                    {
                        AboutAuras.GiveAura = 0; SV.SaveString("GiveAura", "0"); GetAS.PlayOneShot(DropAudio, 1.0F);
                    }
                }
                // In the unowned layout a cost row is drawn, made of the icon and then the price
                // beside it. The description goes below that row.
                if (AboutAuras.Buy_RingAura_1 != 1)
                {
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2-30,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.COINT_ICON+6,SizeGUI.COINT_ICON),Cubok);
					GUI.skin = Label_cost;
					GUI.skin.label.fontSize = SizeGUI.FONT;
						GUI.Label(new Rect(Screen.width/2-Screen.width/2f/2-18+SizeGUI.COINT_ICON,12+Screen.height/2+Screen.height/1.9f/2,200,2*SizeGUI.FONT),AboutAuras.Cost_RingAura_1.ToString());
                    GUI.skin = About;
                    GUI.skin.label.fontSize = SizeGUI.FONT;
                    GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + Screen.height / 1.9f / 2 + 32, 1000, 2 * SizeGUI.FONT), AboutAuras.Desc_RingAura_1);

                    GUI.skin = Buy;
                    // The button is drawn and takes the click before the balance is checked. A
                    // press with a balance below the cost does nothing and plays no sound.
                    // Example: a balance of 500 and a cost of 300 leave 200.
                    if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2f / 2 - 50, Screen.height / 2 + Screen.height / 1.9f / 2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), "") && SV.DeCode(MainMenuS.HEAD_SCORE) >= AboutAuras.Cost_RingAura_1)
                    {
                        // HEAD_SCORE is kept in the form SV.InCode returns, so the balance is
                        // decoded, reduced and encoded again. The copy saved under "HEAD_SCOREs"
                        // is the decoded number written as text.
                        MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) - AboutAuras.Cost_RingAura_1);
                        SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
                        // The static flag is set as well as saved. That makes the next pass draw
                        // this page in its owned layout, with the Give button in the spot the Buy
                        // button had.
                        SV.SaveString("Buy_RingAura_1", "1"); AboutAuras.Buy_RingAura_1 = 1;  
                        GetAS.PlayOneShot(Click_Buy, 2.0F);
                    }
                }
		    }
		    // Pages 2 and 3 repeat page 1 with their own texture, description, cost and ownership
		    // flag, and with GiveAura values 2 and 3.
		    if(Count_Arrow_Auras==2)
		    {
			    GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/2f,Screen.height/1.9f),RingAura_2);
                if (AboutAuras.Buy_RingAura_2 == 1)
                {
                    GUI.skin = About;
                    GUI.skin.label.fontSize = SizeGUI.FONT;
                    GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + Screen.height / 1.9f / 2 + 16, 1000, 2 * SizeGUI.FONT), AboutAuras.Desc_RingAura_2);
                    GUI.skin = Give;
                    if (AboutAuras.GiveAura != 2 && GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2f / 2 - 50, Screen.height / 2 + Screen.height / 1.9f / 2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
                    {
                        AboutAuras.GiveAura = 2; SV.SaveString("GiveAura", "2"); GetAS.PlayOneShot(GiveAudio, 1.0F);
                    }
                    GUI.skin = Louse;
                    if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 3, Screen.height / 2 - SizeGUI.SIZE_NAVIAGTION / 2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
                    {
                        AboutAuras.GiveAura = 0; SV.SaveString("GiveAura", "0"); GetAS.PlayOneShot(DropAudio, 1.0F);
                    }
                }
                if (AboutAuras.Buy_RingAura_2 != 1)
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2f / 2 - 30, Screen.height / 2 + Screen.height / 1.9f / 2 + 12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);
					GUI.skin = Label_cost;
					GUI.skin.label.fontSize = SizeGUI.FONT;
						GUI.Label(new Rect(Screen.width/2-Screen.width/2f/2-18+SizeGUI.COINT_ICON,12+Screen.height/2+Screen.height/1.9f/2,200,2*SizeGUI.FONT),AboutAuras.Cost_RingAura_2.ToString());
                    GUI.skin = About;
                    GUI.skin.label.fontSize = SizeGUI.FONT;
                    GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + Screen.height / 1.9f / 2 + 32, 1000, 2 * SizeGUI.FONT), AboutAuras.Desc_RingAura_2);
                    GUI.skin = Buy;
                    if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2f / 2 - 50, Screen.height / 2 + Screen.height / 1.9f / 2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), "") && SV.DeCode(MainMenuS.HEAD_SCORE) >= AboutAuras.Cost_RingAura_2)
                    {
                        // This follows the same decode, subtract and encode sequence as page 1, so
                        // the stored and saved balances stay in step.
                        MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) - AboutAuras.Cost_RingAura_2);
                        SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
                        SV.SaveString("Buy_RingAura_2", "1"); AboutAuras.Buy_RingAura_2 = 1; 
                        GetAS.PlayOneShot(Click_Buy, 2.0F);
                    }
                }
		    }
		    if(Count_Arrow_Auras==3)
		    {
			    GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/2f,Screen.height/1.9f),RingAura_3);
                if (AboutAuras.Buy_RingAura_3 == 1)
                {
                    GUI.skin = About;
                    GUI.skin.label.fontSize = SizeGUI.FONT;
                    GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + Screen.height / 1.9f / 2 + 16, 1000, 2 * SizeGUI.FONT), AboutAuras.Desc_RingAura_3);
                    GUI.skin = Give;
                    if (AboutAuras.GiveAura != 3 && GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2f / 2 - 50, Screen.height / 2 + Screen.height / 1.9f / 2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
                    {
                        AboutAuras.GiveAura = 3; SV.SaveString("GiveAura", "3"); GetAS.PlayOneShot(GiveAudio, 1.0F);
                    }
                    GUI.skin = Louse;
                    if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 3, Screen.height / 2 - SizeGUI.SIZE_NAVIAGTION / 2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
                    {
                        AboutAuras.GiveAura = 0; SV.SaveString("GiveAura", "0"); GetAS.PlayOneShot(DropAudio, 1.0F);
                    }
                }
                if (AboutAuras.Buy_RingAura_3 != 1)
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2f / 2 - 30, Screen.height / 2 + Screen.height / 1.9f / 2 + 12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);
					GUI.skin = Label_cost;
					GUI.skin.label.fontSize = SizeGUI.FONT;
						GUI.Label(new Rect(Screen.width/2-Screen.width/2f/2-18+SizeGUI.COINT_ICON,12+Screen.height/2+Screen.height/1.9f/2,200,2*SizeGUI.FONT),AboutAuras.Cost_RingAura_3.ToString());
                    GUI.skin = About;
                    GUI.skin.label.fontSize = SizeGUI.FONT;
                    GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + Screen.height / 1.9f / 2 + 32, 1000, 2 * SizeGUI.FONT), AboutAuras.Desc_RingAura_3);
                    GUI.skin = Buy;
                    if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2f / 2 - 50, Screen.height / 2 + Screen.height / 1.9f / 2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), "") && SV.DeCode(MainMenuS.HEAD_SCORE) >= AboutAuras.Cost_RingAura_3)
                    {
                        // The balance update is identical to the earlier pages, and only the cost
                        // field differs.
                        MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) - AboutAuras.Cost_RingAura_3);
                        SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
                        SV.SaveString("Buy_RingAura_3", "1"); AboutAuras.Buy_RingAura_3 = 1; 
                        GetAS.PlayOneShot(Click_Buy, 2.0F);
                    }
                }
		    }
		    // Page 4 uses the same layout but gives its description label four font heights
		    // instead of two, in both branches.
		    if(Count_Arrow_Auras==4)
		    {
			    GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/2f,Screen.height/1.9f),Aura_4);
                if (AboutAuras.Buy_Aura_4 == 1)
                {
                    GUI.skin = About;
                    GUI.skin.label.fontSize = SizeGUI.FONT;
                    GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + Screen.height / 1.9f / 2 + 16, 1000, 4 * SizeGUI.FONT), AboutAuras.Desc_Aura_4);
                    GUI.skin = Give;
                    if (AboutAuras.GiveAura != 4 && GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2f / 2 - 50, Screen.height / 2 + Screen.height / 1.9f / 2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
                    {
                        AboutAuras.GiveAura = 4; SV.SaveString("GiveAura", "4"); GetAS.PlayOneShot(GiveAudio, 1.0F);
                    }
                    GUI.skin = Louse;
                    if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 3, Screen.height / 2 - SizeGUI.SIZE_NAVIAGTION / 2, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), ""))
                    {
                        AboutAuras.GiveAura = 0; SV.SaveString("GiveAura", "0"); GetAS.PlayOneShot(DropAudio, 1.0F);
                    }
                }
                if (AboutAuras.Buy_Aura_4 != 1)
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2f / 2 - 30, Screen.height / 2 + Screen.height / 1.9f / 2 + 12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);
					GUI.skin = Label_cost;
					GUI.skin.label.fontSize = SizeGUI.FONT;
						GUI.Label(new Rect(Screen.width/2-Screen.width/2f/2-18+SizeGUI.COINT_ICON,12+Screen.height/2+Screen.height/1.9f/2,200,2*SizeGUI.FONT),AboutAuras.Cost_Aura_4.ToString());
                    GUI.skin = About;
                    GUI.skin.label.fontSize = SizeGUI.FONT;
                    GUI.Label(new Rect(Screen.width / 2 - 500, Screen.height / 2 + Screen.height / 1.9f / 2 + 32, 1000, 4 * SizeGUI.FONT), AboutAuras.Desc_Aura_4);
                    GUI.skin = Buy;
                    if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 2f / 2 - 50, Screen.height / 2 + Screen.height / 1.9f / 2 + 4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), "") && SV.DeCode(MainMenuS.HEAD_SCORE) >= AboutAuras.Cost_Aura_4)
                    {
                        MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) - AboutAuras.Cost_Aura_4);
                        SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
                        // The purchase is saved before the static flag is set, the same order as
                        // on the other pages.
                        SV.SaveString("Buy_Aura_4", "1");
                        AboutAuras.Buy_Aura_4 = 1;
                        GetAS.PlayOneShot(Click_Buy, 2.0F);
                    }
                }
            }
			
			GUI.skin=Back;
			// The Back button sits in the bottom-left corner and is drawn on every aura page.
			if(GUI.Button(new Rect(15,Screen.height-SizeGUI.SIZE_NAVIAGTION-7,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),""))
			{
                // The page index is reset so that reopening the shop starts at the first aura.
                // Setting shop_window to 0 stops this OnGUI from drawing anything further.
                Count_Arrow_Auras = 1;
                Shop.shop_window = 0; GetAS.PlayOneShot(Click_Button, 2.0F);
			}
		}
	}
}
