/*
 * Shows shop pages of extra items one at a time and sells the page on screen for the score held in
 * MainMenuS.HEAD_SCORE. Update records the horizontal start and end of a touch. While
 * Shop.Other_window is set, it flags the finished swipe for OnGUI. OnGUI turns that swipe or an
 * arrow button into a change of Count_Arrow_Others, clamps it to 1..Number_Other and draws the
 * matching page. A purchase lowers the score, changes static state in MainMenuS, AboutOther or
 * PlayerControl, and saves every changed value through SV.SaveString. The Back button hands
 * control to the modules window through Shop's flags.
 */
using UnityEngine;

public class OtherShop : MonoBehaviour {

/// <summary>
/// Upper bound for the page index; only indexes 1 to 4 draw content.
/// </summary>
public int Number_Other;

public AudioClip Click_Button;
public AudioClip Click_Buy;
private AudioSource GetAS;

/// <summary>
/// The current page, counted from 1; its default of 0 is raised to 1 by the clamp in OnGUI before
/// anything is drawn.
/// </summary>
private int Count_Arrow_Others;
public Texture2D Cubok;
public Texture2D Molny_10;
public Texture2D Majak;
public Texture2D BDusher;
public Texture2D ReloadDusher;

public GUISkin Buy;
public GUISkin VIP;
public GUISkin noVIP;
public GUISkin Arrow_left;
public GUISkin Arrow_right;
public GUISkin Label_cost;
public GUISkin About;
public GUISkin Back;

/// <summary>
/// Only x is used; after a touch ends, DeltaPositionEnd.x holds start minus end.
/// </summary>
Vector2 DeltaPositionBegan;
Vector2 DeltaPositionEnd;
/// <summary>
/// Marks a finished swipe that OnGUI has not yet used.
/// </summary>
bool HasTouch;
bool TouchMove;

	
void Start ()
{
// The click sounds need an AudioSource on the same object.
GetAS = GetComponent<AudioSource>();
}

void Update ()
	{
	// && reads touch 0 only when there is one.
	if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{ 
			DeltaPositionBegan = new Vector2(Input.GetTouch(0).position.x, 0);
			}
		 else if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) 
			{
			DeltaPositionEnd = new Vector2(Input.GetTouch(0).position.x, 0);
			// Positive when the finger moved left: start 600 and end 400 give 200.
			DeltaPositionEnd.x = DeltaPositionBegan.x - DeltaPositionEnd.x;		  
			// Only a swipe that ends while this page is shown is handed to OnGUI.
			HasTouch = Shop.Other_window;
			}
	}

void OnGUI()
	{
	if (Shop.Other_window == true)
		{
		GUI.Box(new Rect(10, SizeGUI.SCORE_BOARD_H+6, Screen.width-15, Screen.height-15), string.Empty);
		GUI.Box(new Rect(10, SizeGUI.SCORE_BOARD_H+6, Screen.width-15, Screen.height-15), string.Empty);
		
		GUI.skin = Arrow_left; 
		// The left arrow overlaps the left edge of the centred picture: at width 1000 the picture
		// spans 250..750 and this arrow starts at 250-43, about 207.
		if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/2f/2)-(Screen.width/5.8f/4), (Screen.height/2)-(Screen.height/1.9f/2), Screen.width/5.8f, Screen.height/1.9f), string.Empty))
			{
			Count_Arrow_Others -= 1;
			GetAS.PlayOneShot(Click_Button, 2);
			}
		GUI.skin = Arrow_right; 
		if (GUI.Button(new Rect((Screen.width/2)+(Screen.width/2f/2)-(Screen.width/5.8f/1.33f), (Screen.height/2)-(Screen.height/1.9f/2), Screen.width/5.8f, Screen.height/1.9f), string.Empty))
			{
			Count_Arrow_Others += 1;
			GetAS.PlayOneShot(Click_Button, 2);
			}
			
			// A leftward swipe over 150 pixels goes to the next page and a rightward one to the
			// previous. Clearing HasTouch makes one swipe count once, because OnGUI runs several
			// times per frame and DeltaPositionEnd keeps its value.
			if (DeltaPositionEnd.x > 150 && HasTouch)
			{
		    Count_Arrow_Others += 1;
			HasTouch = false;
			}
			 if (DeltaPositionEnd.x < -150 && HasTouch)
			{
			Count_Arrow_Others -= 1;
			HasTouch = false;
			}
			
			
			
			
			
			// Clamping runs after all input and before drawing, so at most one page matches; if
			// Number_Other is below 1, the second check wins and no page is drawn.
			if (Count_Arrow_Others < 1) {Count_Arrow_Others = 1;}
			if (Count_Arrow_Others > Number_Other) {Count_Arrow_Others = Number_Other;}
			
			if (Count_Arrow_Others == 1)
				{				
				// Set on every draw of page 1 and not cleared here.
				AboutOther.Show_Molny_10 = 1;
				
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2f/2), (Screen.height/2)-(Screen.height/1.9f/2), Screen.width/2f, Screen.height/1.9f), Molny_10);
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2f/2)-30, (Screen.height/2)+(Screen.height/1.9f/2)+12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);	
				GUI.skin = Label_cost;
				Label_cost.label.fontSize = SizeGUI.FONT;
				GUI.Label(new Rect((Screen.width/2)-(Screen.width/2f/2)-18+SizeGUI.COINT_ICON, (Screen.height/2)+(Screen.height/1.9f/2)+12, 200, 2*SizeGUI.FONT), SV.DeCode(AboutOther.Molny_10_Cost).ToString());
				
				GUI.skin = About;
				About.label.fontSize = SizeGUI.FONT;
				GUI.Label(new Rect((Screen.width/2)-500, (Screen.height/2)+(Screen.height/1.9f/2)+32, 1000, 2*SizeGUI.FONT), "+10% к Энергии");
				

				GUI.skin = Buy;
				if (GUI.Button(new Rect((Screen.width/2)+(Screen.width/2f/2)-50, (Screen.height/2)+(Screen.height/1.9f/2)+4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
					{		
					// Score and price pass through SV.DeCode before the comparison and the
					// arithmetic, and results go back through SV.InCode before they are stored in
					// the statics. If the score is short, the click does nothing, not even a
					// sound.
					if (SV.DeCode(MainMenuS.HEAD_SCORE) >= SV.DeCode(AboutOther.Molny_10_Cost))
						{
						MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) - SV.DeCode(AboutOther.Molny_10_Cost));
						SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
						
						// The saved DEAD_COUNT_ENERGYs picks the effect. A count of 1..10 sets
						// FullEnergy and the count to 0. A count of 11..100 lowers both by 10, so
						// 35 becomes 25. A count of 0 or one above 100 changes neither, and the
						// price is still taken.
						int DEAD_COUNT_ENERGYs = SV.LoadInt("DEAD_COUNT_ENERGYs");
						if (DEAD_COUNT_ENERGYs >= 1 & DEAD_COUNT_ENERGYs <= 10){ MainMenuS.FullEnergy=0; SV.SaveString("DEAD_COUNT_ENERGYs", "0"); }
						if (DEAD_COUNT_ENERGYs >  10 & DEAD_COUNT_ENERGYs <=100){ MainMenuS.FullEnergy-=10; SV.SaveString("DEAD_COUNT_ENERGYs",(SV.LoadInt("DEAD_COUNT_ENERGYs")-10).ToString()); }
						
						
						// Each purchase raises the price by Koeff times itself, rounded by
						// Convert.ToInt32: a price of 200 with Koeff 0.25 becomes 250.
						AboutOther.Molny_10_Cost = SV.InCode(SV.DeCode(AboutOther.Molny_10_Cost) + System.Convert.ToInt32(SV.DeCode(AboutOther.Molny_10_Cost) * AboutOther.Koeff));
						SV.SaveString("Molny_10_Cost", SV.DeCode(AboutOther.Molny_10_Cost).ToString());
						
						GetAS.PlayOneShot(Click_Buy, 2);
						}
					}
				
				}
			
			if (Count_Arrow_Others == 2)
				{
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2f/2), (Screen.height/2)-(Screen.height/1.9f/2), Screen.width/2f, Screen.height/1.9f), Majak);
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2f/2)-30, (Screen.height/2)+(Screen.height/1.9f/2)+12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);	
				GUI.skin = Label_cost;
				Label_cost.label.fontSize = SizeGUI.FONT;
				GUI.Label(new Rect((Screen.width/2)-(Screen.width/2f/2)-18+SizeGUI.COINT_ICON, (Screen.height/2)+(Screen.height/1.9f/2)+12, 200, 2*SizeGUI.FONT), SV.DeCode(AboutOther.Majak_Cost).ToString());
				
				GUI.skin = About;
				About.label.fontSize = SizeGUI.FONT;
				GUI.Label(new Rect((Screen.width/2)-500, (Screen.height/2)+(Screen.height/1.9f/2)+32, 1000, 2*SizeGUI.FONT), "+5 Маяков");
				

				GUI.skin = Buy;
				if (GUI.Button(new Rect((Screen.width/2)+(Screen.width/2f/2)-50, (Screen.height/2)+(Screen.height/1.9f/2)+4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
					{		
					if (SV.DeCode(MainMenuS.HEAD_SCORE) >= SV.DeCode(AboutOther.Majak_Cost))
						{
						MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) - SV.DeCode(AboutOther.Majak_Cost));
						SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
						
						GetAS.PlayOneShot(Click_Buy, 2);
						
						// Adds five to MAJAK_COUNT per purchase; the price then grows in the same
						// way as on page 1.
						MainMenuS.MAJAK_COUNT = SV.InCode(SV.DeCode(MainMenuS.MAJAK_COUNT) + 5);
						SV.SaveString("MAJAK_COUNT", SV.DeCode(MainMenuS.MAJAK_COUNT).ToString());
						
						AboutOther.Majak_Cost = SV.InCode(SV.DeCode(AboutOther.Majak_Cost) + System.Convert.ToInt32(SV.DeCode(AboutOther.Majak_Cost) * AboutOther.Koeff));
						SV.SaveString("Majak_Cost", SV.DeCode(AboutOther.Majak_Cost).ToString());
						}
					}
				}
			
			
			
			if (Count_Arrow_Others == 3)
				{
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2f/2), (Screen.height/2)-(Screen.height/1.9f/2), Screen.width/2f, Screen.height/1.9f), BDusher);
				
				GUI.skin = About;
				About.label.fontSize = SizeGUI.FONT;
				GUI.Label(new Rect((Screen.width/2)-500, (Screen.height/2)+(Screen.height/1.9f/2)+32, 1000, 2*SizeGUI.FONT), "Dusher назад");
				
				// A one-time item: once BDusher_buy is 1, the price and the Buy button are hidden
				// and only the picture and label remain.
				if (AboutOther.BDusher_buy == 0)
					{
					GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2f/2)-30, (Screen.height/2)+(Screen.height/1.9f/2)+12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);	
					GUI.skin = Label_cost;
					Label_cost.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect((Screen.width/2)-(Screen.width/2f/2)-18+SizeGUI.COINT_ICON, (Screen.height/2)+(Screen.height/1.9f/2)+12, 200, 2*SizeGUI.FONT), AboutOther.BDusher_Cost.ToString());
				
					GUI.skin = Buy;
					if (GUI.Button(new Rect((Screen.width/2)+(Screen.width/2f/2)-50, (Screen.height/2)+(Screen.height/1.9f/2)+4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
						{		
						// This price is compared and subtracted as stored, without SV.DeCode,
						// while the score is still passed through it.
						if (SV.DeCode(MainMenuS.HEAD_SCORE) >= AboutOther.BDusher_Cost)
							{
							MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) -AboutOther.BDusher_Cost);
							SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							
							GetAS.PlayOneShot(Click_Buy, 2);
							
							AboutOther.BDusher_buy = 1;
							SV.SaveString("BDusher_buy", "1");
							}
						}
					}
					
				}
			
			
			if (Count_Arrow_Others == 4)
				{
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2f/2), (Screen.height/2)-(Screen.height/1.9f/2), Screen.width/2f, Screen.height/1.9f), ReloadDusher);
				
				GUI.skin = About;
				About.label.fontSize = SizeGUI.FONT;
				GUI.Label(new Rect((Screen.width/2)-500, (Screen.height/2)+(Screen.height/1.9f/2)+32, 1000, 3*SizeGUI.FONT), "Уменьшается время перезарядки \n Dusher'a на 5 секунд");
				
				// Also a one-time item, gated by ReloadDusher_Buy in the same way as page 3.
				if (AboutOther.ReloadDusher_Buy == 0)
					{
					GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2f/2)-30, (Screen.height/2)+(Screen.height/1.9f/2)+12, SizeGUI.COINT_ICON+6, SizeGUI.COINT_ICON), Cubok);	
					GUI.skin = Label_cost;
					Label_cost.label.fontSize = SizeGUI.FONT;
					GUI.Label(new Rect((Screen.width/2)-(Screen.width/2f/2)-18+SizeGUI.COINT_ICON, (Screen.height/2)+(Screen.height/1.9f/2)+12, 200, 2*SizeGUI.FONT), AboutOther.ReloadDusher_Cost.ToString());
				
					GUI.skin = Buy;
					if (GUI.Button(new Rect((Screen.width/2)+(Screen.width/2f/2)-50, (Screen.height/2)+(Screen.height/1.9f/2)+4, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
						{		
						if (SV.DeCode(MainMenuS.HEAD_SCORE) >= AboutOther.ReloadDusher_Cost)
							{
							MainMenuS.HEAD_SCORE = SV.InCode(SV.DeCode(MainMenuS.HEAD_SCORE) - AboutOther.ReloadDusher_Cost);
							SV.SaveString("HEAD_SCOREs", SV.DeCode(MainMenuS.HEAD_SCORE).ToString());
							
							GetAS.PlayOneShot(Click_Buy, 2);
							
							AboutOther.ReloadDusher_Buy = 1;
							SV.SaveString("ReloadDusher_Buy", "1");
							
							// The timer value is set in memory and saved under its own key along
							// with the bought flag.
							PlayerControl.TimerReDusher = 5;
							SV.SaveString("TimerReDusher", "5");
							}
						}
					}
				
				}
			
			// Back resets the page to 1 so the shop reopens on the first item. It then shows the
			// modules window and hides both this window and the upgrade window.
			GUI.skin = Back; if (GUI.Button(new Rect(15, Screen.height-SizeGUI.SIZE_NAVIAGTION-7, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
			{
			Count_Arrow_Others = 1;
			Shop.Moduls_window = true;
			Shop.Upgrade_window = false;
			Shop.Other_window = false;
			GetAS.PlayOneShot(Click_Button, 2);
			} 
		
		}
	
	}
	
}
