/*
 * Resets the shared hit counter to zero when this object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class entrar3 : MonoBehaviour{
	void  Start (){
	}

	void  Update (){
	}

	void  OnMouseDown (){
		impact.hits=0;
	}
}
