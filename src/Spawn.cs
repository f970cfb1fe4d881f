/*
 * When the scene loads, Awake spawns one prefab at this object's position, chosen by the static
 * Select_ModuL. A value of 1 gives Modul_1 turned 90° about Z; 2 or 3 give Modul_2 or Modul_3
 * turned 90° about Y.
 */
using UnityEngine;

public class Spawn : MonoBehaviour {
    public static int Select_ModuL;

	
	//код спавна*****************************************
    public Transform Modul_1;
    public Transform Modul_2;
    public Transform Modul_3;
	//код спавна*****************************************
	
	
	void Awake(){

        // Select_ModuL must be set before this Awake runs; any other value, including the default
        // 0, spawns nothing.
        if (Select_ModuL == 1)
        {
            Instantiate(Modul_1, transform.position, Quaternion.Euler(0, 0, 90));
        }
        if (Select_ModuL == 2)
        {
            Instantiate(Modul_2, transform.position, Quaternion.Euler(0, 90, 0));
        }
        if (Select_ModuL == 3)
        {
            Instantiate(Modul_3, transform.position, Quaternion.Euler(0, 90, 0));
        }
	}
	
}
