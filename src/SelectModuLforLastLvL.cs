/*
 * Draws the same kind of module picker, shown on main-menu page 31 while ChekInternet.HasNET is
 * set, with no dependence on a loaded-level count. Update records each first-finger swipe as start
 * x minus end x and arms a flag only while on that page. OnGUI spends the flag to move the
 * selected index, clamps it to the shop's playable module count, and draws the preview for that
 * slot. On go it rechecks connectivity, writes the module number to Spawn.Select_ModuL and loads
 * scene 1; back returns to page 1.
 */
using UnityEngine;


public class SelectModuLforLastLvL : MonoBehaviour
{
	private void Awake()
	{
		this.GetAS = base.GetComponent<AudioSource>();
	}

	private void Update()
	{
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
			// Returning here skips the Ended check for this frame.
			this.DeltaPositionBegan = new Vector2(Input.GetTouch(0).position.x, 0f);
			return;
		}
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
		{
			this.DeltaPositionEnd = new Vector2(Input.GetTouch(0).position.x, 0f);
			// The value is positive when the finger moved left: going from 900 to 700 gives 200,
			// which OnGUI treats as "next".
			this.DeltaPositionEnd.x = this.DeltaPositionBegan.x - this.DeltaPositionEnd.x;
			// The flag is armed only when a touch ends while page 31 is showing, so swipes made on
			// other pages do not move the index when this page opens.
			this.HasTouch = MainMenuS.window_m == 31;
		}
	}

	private void OnGUI()
	{
		if (MainMenuS.window_m == 31 & ChekInternet.HasNET)
		{
			// Two boxes are drawn at the same rect, starting just below SizeGUI.SCORE_BOARD_H,
			// each as wide and tall as the screen minus 15.
			GUI.Box(new Rect(10f, SizeGUI.SCORE_BOARD_H + 6, Screen.width - 15, Screen.height - 15), string.Empty);
			GUI.Box(new Rect(10f, SizeGUI.SCORE_BOARD_H + 6, Screen.width - 15, Screen.height - 15), string.Empty);
			GUI.skin = this.Arrow_left;
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 1.6f / 2f - Screen.width / 5.8f / 4f, Screen.height / 2 - Screen.height / 1.9f / 2f, Screen.width / 5.8f, Screen.height / 1.9f), string.Empty))
			{
				this.Count_Arrow_ModuL--;
				this.GetAS.PlayOneShot(this.Click_Button, 2f);
			}
			GUI.skin = this.Arrow_right;
			// The right arrow mirrors the left one and starts Screen.width/5.8/1.33 inside the
			// preview's right edge. At 1280 wide that is about 1040 − 165.9 = 874.1, so it ends
			// about 55 px past the edge.
			if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 1.6f / 2f - Screen.width / 5.8f / 1.33f, Screen.height / 2 - Screen.height / 1.9f / 2f, Screen.width / 5.8f, Screen.height / 1.9f), string.Empty))
			{
				this.Count_Arrow_ModuL++;
				this.GetAS.PlayOneShot(this.Click_Button, 2f);
			}
			// A swipe over 150 px moves one slot and clears the flag, so one gesture counts once.
			// Arrow taps and a swipe in the same pass both apply before clamping.
			if (this.DeltaPositionEnd.x > 150f & this.HasTouch)
			{
				this.Count_Arrow_ModuL++;
				this.HasTouch = false;
			}
			if (this.DeltaPositionEnd.x < -150f & this.HasTouch)
			{
				this.Count_Arrow_ModuL--;
				this.HasTouch = false;
			}
			if (this.Count_Arrow_ModuL < 1)
			{
				this.Count_Arrow_ModuL = 1;
			}
			// The upper bound is applied last, so a playable count of zero or less leaves the
			// index below 1 and no slot matches.
			if (this.Count_Arrow_ModuL > Shop.Number_forPlay_Modul)
			{
				this.Count_Arrow_ModuL = Shop.Number_forPlay_Modul;
			}
			if (this.Count_Arrow_ModuL == 1 & Shop.Modul_1open == 1)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 1.6f / 2f, Screen.height / 2 - Screen.height / 1.9f / 2f, Screen.width / 1.6f, Screen.height / 1.9f), this.Modul_1_open);
				GUI.skin = this.GO;
				if (GUI.Button(new Rect(Screen.width / 2 - SizeGUI.SIZE_NAVIAGTION / 2, Screen.height / 2 + Screen.height / 1.9f / 2f + 12f, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
				{
					// The connection state is refreshed at the moment of the press; if it reports
					// no network, the button does nothing.
					ChekInternet.HasConnection();
					if (ChekInternet.HasNET)
					{
						Spawn.Select_ModuL = 1;
						Application.LoadLevel(1);
					}
				}
			}
			if (this.Count_Arrow_ModuL == 2 & Shop.Modul_2open == 1)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 1.6f / 2f, Screen.height / 2 - Screen.height / 1.9f / 2f, Screen.width / 1.6f, Screen.height / 1.9f), this.Modul_2_open);
				GUI.skin = this.GO;
				if (GUI.Button(new Rect(Screen.width / 2 - SizeGUI.SIZE_NAVIAGTION / 2, Screen.height / 2 + Screen.height / 1.9f / 2f + 12f, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
				{
					ChekInternet.HasConnection();
					if (ChekInternet.HasNET)
					{
						Spawn.Select_ModuL = 2;
						Application.LoadLevel(1);
					}
				}
			}
			else if (this.Count_Arrow_ModuL == 2 & Shop.Modul_2open == 0 && Shop.Modul_3open == 1)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 1.6f / 2f, Screen.height / 2 - Screen.height / 1.9f / 2f, Screen.width / 1.6f, Screen.height / 1.9f), this.Modul_3_open);
				GUI.skin = this.GO;
				if (GUI.Button(new Rect(Screen.width / 2 - SizeGUI.SIZE_NAVIAGTION / 2, Screen.height / 2 + Screen.height / 1.9f / 2f + 12f, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
				{
					ChekInternet.HasConnection();
					if (ChekInternet.HasNET)
					{
						Spawn.Select_ModuL = 3;
						Application.LoadLevel(1);
					}
				}
			}
			// Slot 3 shows module 3 only when the shop count allows the index to reach 3.
			if (this.Count_Arrow_ModuL == 3 & Shop.Modul_3open == 1)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 1.6f / 2f, Screen.height / 2 - Screen.height / 1.9f / 2f, Screen.width / 1.6f, Screen.height / 1.9f), this.Modul_3_open);
				GUI.skin = this.GO;
				if (GUI.Button(new Rect(Screen.width / 2 - SizeGUI.SIZE_NAVIAGTION / 2, Screen.height / 2 + Screen.height / 1.9f / 2f + 12f, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
				{
					ChekInternet.HasConnection();
					if (ChekInternet.HasNET)
					{
						Spawn.Select_ModuL = 3;
						Application.LoadLevel(1);
					}
				}
			}
			GUI.skin = this.Back;
			if (GUI.Button(new Rect(15f, Screen.height - SizeGUI.SIZE_NAVIAGTION - 7, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
			{
				this.GetAS.PlayOneShot(this.Click_Button, 2f);
				// Back leads to page 1, unlike the page-3 picker, and return ends this pass.
				MainMenuS.window_m = 1;
				return;
			}
		}
	}

	public AudioClip Click_Button;

	private AudioSource GetAS;

	public GUISkin Back;

	public GUISkin Arrow_left;

	public GUISkin Arrow_right;

	public GUISkin GO;

	public Texture2D Modul_1_open;

	public Texture2D Modul_2_open;

	public Texture2D Modul_3_open;

	private int Count_Arrow_ModuL;

	public static int Count_All_Modul = 1;

	private Vector2 DeltaPositionBegan;

	private Vector2 DeltaPositionEnd;

	private bool HasTouch;

	private bool TouchMove;
}
