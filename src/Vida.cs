/*
 * Shrinks a life bar each frame a 2D linecast between two transforms hits something, and ends the
 * round once the bar's x scale turns negative, raising the static perdeu flag and saving
 * impact.hits under topscore when it beats the stored best.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Vida : MonoBehaviour {
	public static bool perdeu;
	public Transform rayinipassa, rayfimpassa;
	public GameObject vid, vid2, txt, painelgo;
	public bool passou;
	public int score, scorefinal, maiortopscore;
	public float topscore;
	void  Start (){
		perdeu=false;
		maiortopscore=PlayerPrefs.GetInt("topscore");
	}

	void  Update (){
		CheckPassLine();
	}

	void  CheckPassLine (){
		Debug.DrawLine(rayinipassa.position,rayfimpassa.position,Color.red);
		if(Physics2D.Linecast(rayinipassa.position, rayfimpassa.position))
		{
			passou=true;
			score=1;
			// From 0, topscore goes 0.01, then 0.0101, settling near 0.0101, so the bar loses
			// about that much per hitting frame.
			topscore=(topscore+1)/100;
			if(vid.transform.localScale.x>=-0.0001f){
				Vector3 escala=vid.transform.localScale;
				escala.x=vid.transform.localScale.x-topscore;
				vid.transform.localScale=escala;
			}
		}
		else passou=false;

		if(vid.transform.localScale.x<=-0.0001f){
			txt.active=true;
			vid2.SetActive(false);
			scorefinal=impact.hits;
			if(scorefinal>maiortopscore)PlayerPrefs.SetInt("topscore",scorefinal);
			perdeu=true;
			painelgo.SetActive(true);
		}
	}
}
