/*
 * Once per scene, when PlayerControl.FINISH becomes true, grades the level 1, 2 or 3 from the
 * SV.DeCode value of PlayerControl.NumberJumpr and saves the grade under a key picked by the
 * loaded scene index. Scene indices 2 to 6 map to LvL_1_Smile through LvL_5_Smile, and a lower
 * count gives a lower grade. The SaveData latch keeps the save from repeating on later frames.
 */
using UnityEngine;

public class StatStage : MonoBehaviour {
	
	bool SaveData = false;
	

	// Update is called once per frame
	void Update () {
	
		// SaveData is set only inside a matching scene branch, so in any other scene this check
		// runs again every frame and nothing is saved.
		if(PlayerControl.FINISH == true & SaveData == false)
		{
			
			if(Application.loadedLevel == 2)
			{
				
				// The three ranges cover every integer with no overlap, so exactly one grade is
				// written. For scene 2, a count of 3 gives 1, 10 gives 2 and 16 gives 3.
				if(SV.DeCode(PlayerControl.NumberJumpr) <= 3)
				{
					AboutStage.LvL_1_Smile = 1;
					SV.SaveString("LvL_1_Smile", "1");
				}
				if(SV.DeCode(PlayerControl.NumberJumpr) >= 4 & SV.DeCode(PlayerControl.NumberJumpr) <= 15) 
				{
					AboutStage.LvL_1_Smile = 2;
					SV.SaveString("LvL_1_Smile", "2");
				}
				if(SV.DeCode(PlayerControl.NumberJumpr) >= 16)
				{
					AboutStage.LvL_1_Smile = 3;
					SV.SaveString("LvL_1_Smile", "3");
				}
				SaveData = true;
			}
			
			if(Application.loadedLevel == 3)
			{
				
				// Scenes 3 to 6 all cap grade 1 at 4 and use their own upper bound for grade 2:
				// 25, 23, 22 and 25.
				if(SV.DeCode(PlayerControl.NumberJumpr) <= 4)
				{
					AboutStage.LvL_1_Smile = 1;
					SV.SaveString("LvL_2_Smile", "1");
				}
				if(SV.DeCode(PlayerControl.NumberJumpr) >= 5 & SV.DeCode(PlayerControl.NumberJumpr) <= 25) 
				{
					AboutStage.LvL_1_Smile = 2;
					SV.SaveString("LvL_2_Smile", "2");
				}
				if(SV.DeCode(PlayerControl.NumberJumpr) >= 26)
				{
					AboutStage.LvL_1_Smile = 3;
					SV.SaveString("LvL_2_Smile", "3");
				}
				SaveData = true;
			}
			
			if(Application.loadedLevel == 4)
			{
				if(SV.DeCode(PlayerControl.NumberJumpr) <= 4)
				{
					AboutStage.LvL_1_Smile = 1;
					SV.SaveString("LvL_3_Smile", "1");
				}
				if(SV.DeCode(PlayerControl.NumberJumpr) >= 5 & SV.DeCode(PlayerControl.NumberJumpr) <= 23) 
				{
					AboutStage.LvL_1_Smile = 2;
					SV.SaveString("LvL_3_Smile", "2");
				}
				if(SV.DeCode(PlayerControl.NumberJumpr) >= 24)
				{
					AboutStage.LvL_1_Smile = 3;
					SV.SaveString("LvL_3_Smile", "3");
				}
				SaveData = true;
			}
			
			if(Application.loadedLevel == 5)
			{
				if(SV.DeCode(PlayerControl.NumberJumpr) <= 4)
				{
					AboutStage.LvL_1_Smile = 1;
					SV.SaveString("LvL_4_Smile", "1");
				}
				if(SV.DeCode(PlayerControl.NumberJumpr) >= 5 & SV.DeCode(PlayerControl.NumberJumpr) <= 22) 
				{
					AboutStage.LvL_1_Smile = 2;
					SV.SaveString("LvL_4_Smile", "2");
				}
				if(SV.DeCode(PlayerControl.NumberJumpr) >= 23)
				{
					AboutStage.LvL_1_Smile = 3;
					SV.SaveString("LvL_4_Smile", "3");
				}
				SaveData = true;
			}
			
			if(Application.loadedLevel == 6)
			{
				if(SV.DeCode(PlayerControl.NumberJumpr) <= 4)
				{
					AboutStage.LvL_1_Smile = 1;
					SV.SaveString("LvL_5_Smile", "1");
				}
				if(SV.DeCode(PlayerControl.NumberJumpr) >= 5 & SV.DeCode(PlayerControl.NumberJumpr) <= 25) 
				{
					AboutStage.LvL_1_Smile = 2;
					SV.SaveString("LvL_5_Smile", "2");
				}
				if(SV.DeCode(PlayerControl.NumberJumpr) >= 26)
				{
					AboutStage.LvL_1_Smile = 3;
					SV.SaveString("LvL_5_Smile", "3");
				}
				SaveData = true;
			}
		}
	
	}
}
