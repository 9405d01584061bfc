//impactoplayer
using UnityEngine;

[System.Serializable]
public class impact : MonoBehaviour {
	public static int hits;
	public int i;
	void  Start (){
		i=hits;
	}

	void  Update (){
	}

	void  OnCollisionEnter2D ( Collision2D hit ){
		// Static total, shared by every instance, counts contacts with relative speed of at least
		// 0.001.
		if(hit.relativeVelocity.magnitude >=0.001f)hits++;
	}
}
