/*
 * Forces the main camera to a 1280 by 800 aspect ratio, 1.6, at start.
 */
using UnityEngine;

[System.Serializable]
public class configcamera : MonoBehaviour{
	public float x, y;

	void  Start (){
		x=1280;
		y=800;
		Camera.main.aspect = x/y;
	}

	void  Update (){
	}
}
