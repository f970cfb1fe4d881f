/*
 * Shows a module picker on main-menu page 3 while ChekInternet.HasNET is set, letting the player
 * step through modules with arrow buttons or horizontal swipes and then start one. Update turns
 * each first-finger touch into a horizontal swipe distance and a one-shot flag. OnGUI uses that
 * flag to move the selected index, clamps it, and draws the matching preview. On the go button it
 * rechecks connectivity, stores the chosen module in Spawn.Select_ModuL and loads scene 1. The
 * back button returns the menu to page 2.
 */
using UnityEngine;


public class SelectModuL : MonoBehaviour
{
	private void Awake()
	{
		this.GetAS = base.GetComponent<AudioSource>();
	}

	private void Update()
	{
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
			// Only x is kept, with y fixed at 0, so vertical movement never counts toward a swipe.
			this.DeltaPositionBegan = new Vector2(Input.GetTouch(0).position.x, 0f);
			return;
		}
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
		{
			this.DeltaPositionEnd = new Vector2(Input.GetTouch(0).position.x, 0f);
			// Stored as begin minus end, so a finger moving left gives a positive value: starting
			// at 800 and lifting at 600 gives 200, which OnGUI reads as "next".
			this.DeltaPositionEnd.x = this.DeltaPositionBegan.x - this.DeltaPositionEnd.x;
			// HasTouch is a one-shot flag that OnGUI consumes, set only for a swipe that ends while
			// this page is shown.
			this.HasTouch = MainMenuS.window_m == 3;
		}
	}

	private void OnGUI()
	{
		if (MainMenuS.window_m == 3 & ChekInternet.HasNET)
		{
			for (int i = 1; i <= SelectLeveL.CountLoadLvL; i++)
			{
				// The body runs only on the loop's last pass. The panel therefore draws once when
				// CountLoadLvL is at least 1, and not at all when it is 0 or less; the back button
				// is outside the loop and still draws.
				if (SelectLeveL.CountLoadLvL == i)
				{
					GUI.Box(new Rect(10f, SizeGUI.SCORE_BOARD_H + 6, Screen.width - 15, Screen.height - 15), string.Empty);
					GUI.Box(new Rect(10f, SizeGUI.SCORE_BOARD_H + 6, Screen.width - 15, Screen.height - 15), string.Empty);
					GUI.skin = this.Arrow_left;
					// The left arrow is Screen.width/5.8 wide and overlaps the preview's left
					// edge. At 1280x720 the preview spans x 240 to 1040, and the arrow starts at
					// about 640−400−55.2 = 184.8, is about 220.7 wide, and sits at y ≈ 170.5 with
					// height ≈ 378.9.
					if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 1.6f / 2f - Screen.width / 5.8f / 4f, Screen.height / 2 - Screen.height / 1.9f / 2f, Screen.width / 5.8f, Screen.height / 1.9f), string.Empty))
					{
						this.Count_Arrow_ModuL--;
						this.GetAS.PlayOneShot(this.Click_Button, 2f);
					}
					GUI.skin = this.Arrow_right;
					if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 1.6f / 2f - Screen.width / 5.8f / 1.33f, Screen.height / 2 - Screen.height / 1.9f / 2f, Screen.width / 5.8f, Screen.height / 1.9f), string.Empty))
					{
						this.Count_Arrow_ModuL++;
						this.GetAS.PlayOneShot(this.Click_Button, 2f);
					}
					// A swipe under 150 px changes nothing and leaves HasTouch set; the next ended
					// touch overwrites both fields.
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
					// Clamping runs after the buttons and swipes, so the index starts at 0 but
					// reads as 1 on the first pass. The upper bound is applied last, so if
					// Shop.Number_forPlay_Modul is 0 the index ends at 0 and no preview or go
					// button appears.
					if (this.Count_Arrow_ModuL < 1)
					{
						this.Count_Arrow_ModuL = 1;
					}
					if (this.Count_Arrow_ModuL > Shop.Number_forPlay_Modul)
					{
						this.Count_Arrow_ModuL = Shop.Number_forPlay_Modul;
					}
					// When module 1 is locked, slot 1 draws nothing.
					if (this.Count_Arrow_ModuL == 1 & Shop.Modul_1open == 1)
					{
						GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 1.6f / 2f, Screen.height / 2 - Screen.height / 1.9f / 2f, Screen.width / 1.6f, Screen.height / 1.9f), this.Modul_1_open);
						GUI.skin = this.GO;
						// The go button is square and centred, with its top 12 px below the
						// preview. At a height of 720 that is 360+189.5+12 = 561.5.
						if (GUI.Button(new Rect(Screen.width / 2 - SizeGUI.SIZE_NAVIAGTION / 2, Screen.height / 2 + Screen.height / 1.9f / 2f + 12f, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
						{
							// The connection state is refreshed on the press, so a drop since the
							// last check makes the button do nothing.
							ChekInternet.HasConnection();
							if (ChekInternet.HasNET)
							{
								// Set before the load; because it is static, the value outlives
								// the scene change.
								Spawn.Select_ModuL = 1;
								Application.LoadLevel(1);
							}
						}
					}
					// Slot 2 shows module 2 when it is unlocked; otherwise, if module 3 is
					// unlocked, slot 2 shows and launches module 3 instead.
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
				}
			}
			// Back sits 15 px from the left and 7 px above the bottom; return ends this GUI pass
			// after switching the page.
			GUI.skin = this.Back;
			if (GUI.Button(new Rect(15f, Screen.height - SizeGUI.SIZE_NAVIAGTION - 7, SizeGUI.SIZE_NAVIAGTION, SizeGUI.SIZE_NAVIAGTION), string.Empty))
			{
				this.GetAS.PlayOneShot(this.Click_Button, 2f);
				MainMenuS.window_m = 2;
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

	private Vector2 DeltaPositionBegan;

	private Vector2 DeltaPositionEnd;

	private bool HasTouch;

	private bool TouchMove;
}
