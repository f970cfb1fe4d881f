/*
 * Draws a paged stage picker with Unity's immediate-mode GUI whenever MainMenuS.window_m equals 2,
 * one stage per page, moved with arrow buttons or horizontal swipes. Update records where the
 * first touch starts and ends and leaves the swipe distance and a pending flag in fields; OnGUI
 * consumes them and then clamps the page number. An unlocked stage shows its picture, a rating
 * icon chosen from AboutStage and a play button that sets CountLoadLvL and switches window_m to 3.
 * A locked stage shows a price and a buy button that spends from MainMenuS.HEAD_SCORE, saves
 * through SV.SaveString and sets the matching AboutStage flag, while a back button sets window_m
 * to 1.
 */
using UnityEngine;

public class SelectLeveL : MonoBehaviour {
	public AudioClip Click_Button;
	public AudioClip Click_Buy;
	/// <summary>
	/// Filled in Awake from the same GameObject and used for every click and purchase sound, so the
	/// object needs an AudioSource or GetAS is null when a button is pressed.
	/// </summary>
	private AudioSource GetAS;
	/// <summary>
	/// Upper bound for the page number; OnGUI clamps Count_Arrow_LvL into 1..CountAllStage after
	/// every arrow press or swipe.
	/// </summary>
	private int CountAllStage= 5;
	/// <summary>
	/// Page currently shown, 1-based, starting on the first stage; it is not reset when the page is
	/// left.
	/// </summary>
	private int Count_Arrow_LvL=1;
	public Texture2D Cubok;
	public GUISkin Back;
	public GUISkin Label_stage;
	public GUISkin Label_cost_stage;
	public GUISkin Buy;
	public GUISkin Arrow_left;
	public GUISkin Arrow_right;
	public GUISkin Modul;
	public Texture2D Smile_1;
	public Texture2D Smile_2;
	public Texture2D Smile_3;
	public Texture2D LvL_1_open;
	public Texture2D LvL_1_close;
	public Texture2D LvL_2_open;
	public Texture2D LvL_2_close;
	public Texture2D LvL_3_open;
	public Texture2D LvL_3_close;
	public Texture2D LvL_4_open;
	public Texture2D LvL_4_close;
	public Texture2D LvL_5_open;
	public Texture2D LvL_5_close;
	public Texture2D LvL_6_open;
	public Texture2D LvL_6_close;
	/// <summary>
	/// Set by a play button to one more than the page number; being static, it is a class-level
	/// value not tied to this component instance.
	/// </summary>
	public static int CountLoadLvL;
	/// <summary>
	/// Holds the x of the touch start; y is always zeroed because only horizontal distance matters.
	/// </summary>
	private Vector2 DeltaPositionBegan;
	/// <summary>
	/// After a touch ends, its x holds the start minus the end position, a distance rather than a
	/// position.
	/// </summary>
	private Vector2 DeltaPositionEnd;
	private bool HasTouch;
	private bool TouchMove;
	void  Awake (){
		GetAS=GetComponent<AudioSource>();
	}
	void Update (){
		// Only the first touch is tracked; the start is stored on Began and the distance is
		// computed on Ended.
		if(Input.touchCount>0&&Input.GetTouch(0).phase==TouchPhase.Began){
			DeltaPositionBegan=new Vector2(Input.GetTouch(0).position.x,0);
		}else if(Input.touchCount>0&&Input.GetTouch(0).phase==TouchPhase.Ended){	
			DeltaPositionEnd=new Vector2(Input.GetTouch(0).position.x,0);
			// A finger moving left gives a positive value: a start of 600 and an end of 400 leave
			// 200.
			DeltaPositionEnd.x=DeltaPositionBegan.x-DeltaPositionEnd.x;
			// Signals OnGUI that a swipe finished on this page is waiting. OnGUI clears the flag
			// only when the swipe passes the threshold.
			HasTouch=MainMenuS.window_m==2;
		}
	}
	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event, so clearing HasTouch on the first
	/// pass that acts stops one swipe from moving more than one page.
	/// </summary>
	void OnGUI () {
		if(MainMenuS.window_m==2)
		{
			// The boxes start just below the score board height and are a full screen tall, so
			// they run past the bottom edge.
			GUI.Box(new Rect(10,SizeGUI.SCORE_BOARD_H+6,Screen.width-15,Screen.height),string.Empty);
			GUI.Box(new Rect(10,SizeGUI.SCORE_BOARD_H+6,Screen.width-15,Screen.height),string.Empty);
			GUI.skin=Arrow_left;
			// The left arrow is Screen.width/5.8 wide and as tall as the stage image. At 1280x720
			// the image spans x 240 to 1040, and the arrow is about 220.7 wide at x of about
			// 184.8, so roughly three quarters of it overlaps the image.
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/1.6f/2-Screen.width/5.8f/4,Screen.height/2-Screen.height/1.9f/2,Screen.width/5.8f,Screen.height/1.9f),string.Empty))
			{
				Count_Arrow_LvL=Count_Arrow_LvL-1;
				GetAS.PlayOneShot(Click_Button,2);
			}
			GUI.skin=Arrow_right;
			// This mirrors the left arrow: at 1280 wide, x = 1040 - 220.7/1.33 ≈ 874.1, so about
			// 166 px of it lies over the image's right side.
			if(GUI.Button(new Rect(Screen.width/2+Screen.width/1.6f/2-Screen.width/5.8f/1.33f,Screen.height/2-Screen.height/1.9f/2,Screen.width/5.8f,Screen.height/1.9f),string.Empty))
			{
				Count_Arrow_LvL=Count_Arrow_LvL+1;
				GetAS.PlayOneShot(Click_Button,2);
			}
			// A leftward swipe of more than 150 px moves forward a page and a rightward one moves
			// back. A shorter swipe leaves HasTouch set and is replaced when the next touch ends.
			if(DeltaPositionEnd.x>150&HasTouch)
			{
				Count_Arrow_LvL=Count_Arrow_LvL+1;
				HasTouch=false;
			}
			if(DeltaPositionEnd.x<-150&HasTouch)
			{
				Count_Arrow_LvL=Count_Arrow_LvL-1;
				HasTouch=false;
			}
			// The clamp runs after both arrows and swipes: a right press on the last page sets
			// CountAllStage+1 and is pulled back before any stage is drawn.
			if(Count_Arrow_LvL<1){Count_Arrow_LvL=1;}
			if(Count_Arrow_LvL>CountAllStage){Count_Arrow_LvL=CountAllStage;}
			GUI.skin=Label_stage;
			// The font size is written into the skin's label style on every pass, so the heading
			// follows SizeGUI.FONT.
			Label_stage.label.fontSize=SizeGUI.FONT;
			// A 160 px wide label centred horizontally, placed 26 + SizeGUI.FONT pixels above the
			// image's top edge, showing the heading text followed by the page number.
			GUI.Label(new Rect(Screen.width/2-80,Screen.height/2-Screen.height/1.9f/2-26-SizeGUI.FONT,160,40),"Этап "+Count_Arrow_LvL);
			if(Count_Arrow_LvL==1)
			{
				// A value of 1 means unlocked; any other value takes the locked branch with the
				// price and buy button.
				if(AboutStage.LvL1_open==1)
				{
					// The stage image is centred, Screen.width/1.6 by Screen.height/1.9; at
					// 1280x720 that is 800 by about 378.9 at (240, about 170.5).
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_1_open);
					// The rating icon sits in the image's bottom-right corner, inset by a third of
					// JUMPR_ICON. The values 1, 2 and 3 pick Smile_1, Smile_2 and Smile_3, and any
					// other value draws no icon.
					if(AboutStage.LvL_1_Smile==1)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_1);
					}
					if(AboutStage.LvL_1_Smile==2)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_2);
					}
					if(AboutStage.LvL_1_Smile==3)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_3);
					}
					GUI.skin=Modul;
					// The play button is centred horizontally, 12 px below the image's bottom
					// edge.
					if(GUI.Button(new Rect(Screen.width/2-SizeGUI.SIZE_NAVIAGTION/2,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{
						// Each page stores its own number plus one here: page 1 stores 2 and page
						// 3 stores 4.
						CountLoadLvL=2;
						// Once window_m is no longer 2, this page stops drawing on the next OnGUI
						// pass, and Update stops setting HasTouch.
						MainMenuS.window_m=3;
						GetAS.PlayOneShot(Click_Button,2);
					}
				}
				else 
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_1_close);
					// The cup icon is placed at Screen.width/2 - Screen.width/4 - 30, which is x
					// 290 on a 1280 wide screen, 12 px below the image.
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2-30,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.COINT_ICON+6,SizeGUI.COINT_ICON),Cubok);
					GUI.skin=Label_cost_stage;
					Label_cost_stage.label.fontSize=SizeGUI.FONT;
					// The price label starts 6 px right of the cup icon's right edge, because the
					// icon is COINT_ICON+6 wide and starts 12 px further left.
					GUI.Label(new Rect(Screen.width/2-Screen.width/2f/2-18+SizeGUI.COINT_ICON,Screen.height/2+Screen.height/1.9f/2+12,200,SizeGUI.FONT*2),AboutStage.Price_LvL_1.ToString());
					GUI.skin=Buy;
					// The buy button sits 50 px left of the image's right edge, at x 990 on a 1280
					// wide screen.
					if(GUI.Button(new Rect(Screen.width/2+Screen.width/1.6f/2-50,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{
						// A purchase happens only when SV.DeCode of HEAD_SCORE is at least the
						// price, so an equal amount is allowed and leaves 0. Otherwise the press
						// does nothing: no sound and no save.
						if(SV.DeCode(MainMenuS.HEAD_SCORE)>=AboutStage.Price_LvL_1)
						{
							// The new balance is worked out from SV.DeCode and stored back through
							// SV.InCode: with 500 and a price of 300, the value passed to
							// SV.InCode is 200.
							MainMenuS.HEAD_SCORE=SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE)-AboutStage.Price_LvL_1);
							// What gets saved under "HEAD_SCOREs" is the SV.DeCode result as text,
							// not the HEAD_SCORE field itself.
							SV.SaveString("HEAD_SCOREs",SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							// The saved flag is written first and the in-memory flag after it, so
							// the next OnGUI pass already draws the unlocked layout with its play
							// button.
							SV.SaveString("LvL1_open","1");
							AboutStage.LvL1_open=1;
							GetAS.PlayOneShot(Click_Buy,2);
						}
					}
				}
			}
			// Page 2 has the same layout and rules as page 1, using the LvL2 and LvL_2 fields;
			// play stores 3 and a purchase saves "LvL2_open".
			if(Count_Arrow_LvL==2)
			{
				if(AboutStage.LvL2_open==1)
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_2_open);
					if(AboutStage.LvL_2_Smile==1)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_1);
					}
					if(AboutStage.LvL_2_Smile==2)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_2);
					}
					if(AboutStage.LvL_2_Smile==3)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_3);
					}
					GUI.skin=Modul;
					if(GUI.Button(new Rect(Screen.width/2-SizeGUI.SIZE_NAVIAGTION/2,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{
						CountLoadLvL=3;
						MainMenuS.window_m=3;
						GetAS.PlayOneShot(Click_Button,2);
					}
				}
				else 
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_2_close);
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2-30,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.COINT_ICON+6,SizeGUI.COINT_ICON),Cubok);
					GUI.skin=Label_cost_stage;
					Label_cost_stage.label.fontSize=SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-Screen.width/2f/2-18+SizeGUI.COINT_ICON,Screen.height/2+Screen.height/1.9f/2+12,200,SizeGUI.FONT*2),AboutStage.Price_LvL_2.ToString());
					GUI.skin=Buy;
					if(GUI.Button(new Rect(Screen.width/2+Screen.width/1.6f/2-50,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{
						// The same spending rule as page 1, checked against Price_LvL_2.
						if(SV.DeCode(MainMenuS.HEAD_SCORE)>=AboutStage.Price_LvL_2)
						{
							MainMenuS.HEAD_SCORE=SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE)-AboutStage.Price_LvL_2);
							SV.SaveString("HEAD_SCOREs",SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							SV.SaveString("LvL2_open","1");
							AboutStage.LvL2_open=1;
							GetAS.PlayOneShot(Click_Buy,2);
						}
					}
				}
			}
			// Page 3 has the same layout as page 1, with the LvL3 fields; play stores 4 and a
			// purchase saves "LvL3_open".
			if(Count_Arrow_LvL==3)
			{
				if(AboutStage.LvL3_open==1)
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_3_open);
					if(AboutStage.LvL_3_Smile==1)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_1);
					}
					if(AboutStage.LvL_3_Smile==2)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_2);
					}
					if(AboutStage.LvL_3_Smile==3)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_3);
					}
					GUI.skin=Modul;
					if(GUI.Button(new Rect(Screen.width/2-SizeGUI.SIZE_NAVIAGTION/2,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{	
						CountLoadLvL=4;
						MainMenuS.window_m=3;
						GetAS.PlayOneShot(Click_Button,2);
					}
				}
				else 
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_3_close);
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2-30,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.COINT_ICON+6,SizeGUI.COINT_ICON),Cubok);
					GUI.skin=Label_cost_stage;
					Label_cost_stage.label.fontSize=SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-Screen.width/2f/2-18+SizeGUI.COINT_ICON,Screen.height/2+Screen.height/1.9f/2+12,200,SizeGUI.FONT*2),AboutStage.Price_LvL_3.ToString());
					GUI.skin=Buy;
					if(GUI.Button(new Rect(Screen.width/2+Screen.width/1.6f/2-50,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{
						// The balance must be at least Price_LvL_3 or the press is ignored.
						if(SV.DeCode(MainMenuS.HEAD_SCORE)>=AboutStage.Price_LvL_3)
						{
							MainMenuS.HEAD_SCORE=SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE)-AboutStage.Price_LvL_3);
							SV.SaveString("HEAD_SCOREs",SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							SV.SaveString("LvL3_open","1");
							AboutStage.LvL3_open=1;
							GetAS.PlayOneShot(Click_Buy,2);
						}
					}
				}
			}
			// Page 4 has the same layout as page 1, with the LvL4 fields; play stores 5 and a
			// purchase saves "LvL4_open".
			if(Count_Arrow_LvL==4)
			{
				if(AboutStage.LvL4_open==1)
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_4_open);
					if(AboutStage.LvL_4_Smile==1)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_1);
					}
					if(AboutStage.LvL_4_Smile==2)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_2);
					}
					if(AboutStage.LvL_4_Smile==3)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_3);
					}
					GUI.skin=Modul;
					if(GUI.Button(new Rect(Screen.width/2-SizeGUI.SIZE_NAVIAGTION/2,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{CountLoadLvL=5;
						MainMenuS.window_m=3;
						GetAS.PlayOneShot(Click_Button,2);
					}
				}
				else 
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_4_close);
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2-30,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.COINT_ICON+6,SizeGUI.COINT_ICON),Cubok);
					GUI.skin=Label_cost_stage;
					Label_cost_stage.label.fontSize=SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-Screen.width/2f/2-18+SizeGUI.COINT_ICON,Screen.height/2+Screen.height/1.9f/2+12,200,SizeGUI.FONT*2),AboutStage.Price_LvL_4.ToString());
					GUI.skin=Buy;
					if(GUI.Button(new Rect(Screen.width/2+Screen.width/1.6f/2-50,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{
						// The balance must be at least Price_LvL_4 or the press is ignored.
						if(SV.DeCode(MainMenuS.HEAD_SCORE)>=AboutStage.Price_LvL_4)
						{
							MainMenuS.HEAD_SCORE=SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE)-AboutStage.Price_LvL_4);
							SV.SaveString("HEAD_SCOREs",SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							SV.SaveString("LvL4_open","1");
							AboutStage.LvL4_open=1;
							GetAS.PlayOneShot(Click_Buy,2);
						}
					}
				}
			}
			// Page 5 is the last page the clamp allows with CountAllStage at 5; play stores 6 and
			// a purchase saves "LvL5_open".
			if(Count_Arrow_LvL==5)
			{
				if(AboutStage.LvL5_open==1)
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_5_open);
					if(AboutStage.LvL_5_Smile==1)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_1);
					}
					if(AboutStage.LvL_5_Smile==2)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_2);
					}
					if(AboutStage.LvL_5_Smile==3)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_3);
					}
					GUI.skin=Modul;
					if(GUI.Button(new Rect(Screen.width/2-SizeGUI.SIZE_NAVIAGTION/2,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{
						CountLoadLvL=6;
						MainMenuS.window_m=3;
						GetAS.PlayOneShot(Click_Button,2);
					}
				}
				else 
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_5_close);
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2-30,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.COINT_ICON+6,SizeGUI.COINT_ICON),Cubok);
					GUI.skin=Label_cost_stage;
					Label_cost_stage.label.fontSize=SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-Screen.width/2f/2-18+SizeGUI.COINT_ICON,Screen.height/2+Screen.height/1.9f/2+12,200,SizeGUI.FONT*2),AboutStage.Price_LvL_5.ToString());
					GUI.skin=Buy;
					if(GUI.Button(new Rect(Screen.width/2+Screen.width/1.6f/2-50,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{
						// The balance must be at least Price_LvL_5 or the press is ignored.
						if(SV.DeCode(MainMenuS.HEAD_SCORE)>=AboutStage.Price_LvL_5)
						{
							MainMenuS.HEAD_SCORE=SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE)-AboutStage.Price_LvL_5);
							SV.SaveString("HEAD_SCOREs",SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							SV.SaveString("LvL5_open","1");
							AboutStage.LvL5_open=1;
							GetAS.PlayOneShot(Click_Buy,2);
						}
					}
				}
			}
			if(Count_Arrow_LvL==6)
			{
				if(AboutStage.LvL6_open==1)
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_6_open);
					if(AboutStage.LvL_6_Smile==1)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_1);
					}
					if(AboutStage.LvL_6_Smile==2)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_2);
					}
					if(AboutStage.LvL_6_Smile==3)
					{
						GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/1.6f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,Screen.height/2+Screen.height/1.9f/2-SizeGUI.JUMPR_ICON-SizeGUI.JUMPR_ICON/3,SizeGUI.JUMPR_ICON,SizeGUI.JUMPR_ICON),Smile_3);
					}
					GUI.skin=Modul;
					if(GUI.Button(new Rect(Screen.width/2-SizeGUI.SIZE_NAVIAGTION/2,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{
						CountLoadLvL=7;
						MainMenuS.window_m=3;
						GetAS.PlayOneShot(Click_Button,2);
					}
				}
				else 
				{
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/1.6f/2,Screen.height/2-Screen.height/1.9f/2,Screen.width/1.6f,Screen.height/1.9f),LvL_6_close);
					GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2f/2-30,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.COINT_ICON+6,SizeGUI.COINT_ICON),Cubok);
					GUI.skin=Label_cost_stage;
					Label_cost_stage.label.fontSize=SizeGUI.FONT;
					GUI.Label(new Rect(Screen.width/2-Screen.width/2f/2-18+SizeGUI.COINT_ICON,Screen.height/2+Screen.height/1.9f/2+12,200,SizeGUI.FONT*2),AboutStage.Price_LvL_6.ToString());
					GUI.skin=Buy;
					if(GUI.Button(new Rect(Screen.width/2+Screen.width/1.6f/2-50,Screen.height/2+Screen.height/1.9f/2+12,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
					{
						if(SV.DeCode(MainMenuS.HEAD_SCORE)>=AboutStage.Price_LvL_6)
						{
							MainMenuS.HEAD_SCORE=SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE)-AboutStage.Price_LvL_6);
							SV.SaveString("HEAD_SCOREs",SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							SV.SaveString("LvL6_open","1");
							AboutStage.LvL6_open=1;
							GetAS.PlayOneShot(Click_Buy,2);
						}
					}
				}
			}
			// The back button uses its own skin and sits 15 px from the left edge and 7 px above
			// the bottom.
			GUI.skin=Back;
			if(GUI.Button(new Rect(15,Screen.height-SizeGUI.SIZE_NAVIAGTION-7,SizeGUI.SIZE_NAVIAGTION,SizeGUI.SIZE_NAVIAGTION),string.Empty))
			{
				GetAS.PlayOneShot(Click_Button,2);
				// Returning to window 1 leaves Count_Arrow_LvL as it was, so coming back to this
				// page shows the last page viewed for as long as this component lives.
				MainMenuS.window_m=1;
			}
		}
	}
}
