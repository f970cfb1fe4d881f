/*
 * A GUI button fires a rocket. OnGUI sets a flag, and FixedUpdate spawns Raketa at this object and
 * pushes it along +z.
 */
using UnityEngine;

public class Shooting : MonoBehaviour {

	GameObject InstObject;
	public GameObject Raketa;
	int CreateRaketa;
	bool FireBoton;

	void FireRaketa(){
		if (CreateRaketa == 0){
			InstObject = Instantiate(Raketa,transform.position,Quaternion.identity)as GameObject;
			// Uses the default ForceMode.Force, applied once in this physics step.
			InstObject.GetComponent<Rigidbody>().AddForce(Vector3.forward*20000);
			CreateRaketa = 1;
		}

	}

	void OnGUI(){
		if (GUI.Button(new Rect(Screen.width-SizeGUI.CONTROL+5,Screen.height-SizeGUI.CONTROL*3-4,SizeGUI.CONTROL-15,SizeGUI.CONTROL-15),"")){
			FireBoton = true;
			CreateRaketa = 0;
		}
	}

	void FixedUpdate(){
		if (FireBoton){
			FireRaketa();
			FireBoton = false;
		}
	}
}
