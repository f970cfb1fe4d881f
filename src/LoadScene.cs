/*
 * Loading screen that draws a logo and, once AdsShow.AdsLoad equals 1, starts an asynchronous
 * scene load. Awake first raises the stored last level to the selected one and caches it.
 */
using UnityEngine;
using System.Collections;

public class LoadScene : MonoBehaviour 
{
    private AsyncOperation async = null;

    private bool isLoading = false;

    public static int LastNumberLvL;

    public Texture2D CompanyName;

	private void Awake()
	{
		// For example, if 3 is stored and level 5 is selected, "5" is saved and LastNumberLvL
		// becomes 5.
		if(SV.LoadInt("LastLvL") < SelectLeveL.CountLoadLvL)
		{
			SV.SaveString ("LastLvL", SelectLeveL.CountLoadLvL.ToString());
		}
		LastNumberLvL = SV.LoadInt("LastLvL");
	}
	
    private IEnumerator _Start()
    {
	    if(!MainMenuS.PressLoadLastLvL){
        // Only selected levels 2 through 7 start a load.
        for(int i = 2; i <= 7; i++)
		{	
			if(SelectLeveL.CountLoadLvL == i){
            async = Application.LoadLevelAsync(i);}
		}
		}else{
		// "Next stage" on the finish screen counts from the stage loaded here.
		SelectLeveL.CountLoadLvL = LastNumberLvL;
		async = Application.LoadLevelAsync(LastNumberLvL);
		}

        while(!async.isDone)
        {
            yield return null;
        }

        isLoading = false;
        yield return async;
    }

    void OnGUI()
    {
		GUI.DrawTexture(new Rect(Screen.width-(SizeGUI.COMPANY_NAME-2),Screen.height-SizeGUI.COMPANY_NAME-8,SizeGUI.COMPANY_NAME,SizeGUI.COMPANY_NAME), CompanyName);
		
        if (!isLoading & AdsShow.AdsLoad == 1)
        {
			// Set before the coroutine starts, so later OnGUI calls during the load do not start
			// it again.
			isLoading = true;	
            StartCoroutine("_Start");
        }	
    }
}
