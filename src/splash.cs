/*
 * Loads the introkarate scene after three whole seconds.
 */
using UnityEngine;

[System.Serializable]
public class splash : MonoBehaviour {
	public float starttime, timecount;
	public int sec;
	void  Start (){
		starttime=Time.time;
	}

	void  Update (){
		timecount = Time.time - starttime;
		sec = (int)(timecount%60f);
		// Truncated seconds equal 3 for every frame from 3.0 to 4.0.
		if(sec ==3) {
			Application.LoadLevel("introkarate");
			}
	}
}
