/*
 * Slides an opponent leftward by a fixed step every frame until the round is lost, faster as
 * impact.hits grows, and pins its x scale to one facing.
 */
using UnityEngine;

[System.Serializable]
public class movesumo : MonoBehaviour{
	public GameObject player;
	public float muda;
	void  Start (){
		muda=0.248811f;
	}

	void  Update (){
		Vector3 escala=player.transform.localScale;
		escala.x=muda;
		player.transform.localScale=escala;
		// The thresholds overlap, so steps add up: at 30 hits the move is 0.07 plus 0.08, 0.15 per
		// frame; at 50 or more, 0.24.
		if(impact.hits<=5&&Vida.perdeu==false){
			Vector3 pos=player.transform.position;
			pos.x=  player.transform.position.x - 0.05f;
			player.transform.position=pos;
		}
		if(impact.hits>=6&&Vida.perdeu==false){
			Vector3 pos=player.transform.position;
			pos.x=  player.transform.position.x - 0.07f;
			player.transform.position=pos;
		}
		if(impact.hits>=25&&Vida.perdeu==false){
			Vector3 pos=player.transform.position;
			pos.x=  player.transform.position.x - 0.08f;
			player.transform.position=pos;
		}
		if(impact.hits>=50&&Vida.perdeu==false){
			Vector3 pos=player.transform.position;
			pos.x=  player.transform.position.x - 0.09f;
			player.transform.position=pos;
		}
	}
}
