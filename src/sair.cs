/*
 * Quits the application when this object is clicked or tapped.
 */
using UnityEngine;

[System.Serializable]
public class sair : MonoBehaviour {
	void  Start (){
	}

	void  Update (){
	}

	void  OnMouseDown (){
		Application.Quit();
	}
}
