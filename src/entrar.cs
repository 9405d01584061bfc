/*
 * Loads the tela1 scene when this object's collider is clicked or tapped.
 */
using UnityEngine;

[System.Serializable]
public class entrar : MonoBehaviour {
	void  Start (){
	}

	void  Update (){
	}

	void  OnMouseDown (){
		Application.LoadLevel("tela1");
		Application.LoadLevel("tela1");
	}
}
