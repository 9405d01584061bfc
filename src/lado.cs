/*
 * Faces the player left or right and drives its golpe strike animation from touches while the
 * round is not lost, with the a and s keys as a keyboard equivalent for turning.
 */
using UnityEngine;

[System.Serializable]
public class lado : MonoBehaviour{
	public GameObject player, botap;
	public Animator anim;
	public int nbTouches, i;
	public Touch touch;
	public TouchPhase phase;
	public Vector2 fp, lp;
	void  Start (){
	}
	
	void  Update (){
		if(Vida.perdeu == false){
			nbTouches = Input.touchCount;
			if (nbTouches > 0) // touchs actifs
			{
				for(i = 0; i < nbTouches; i ++) // pour chacun d'entre eux
				{
					touch = Input.GetTouch(i);
					phase = touch.phase;
					
					switch (phase)
					{
					case TouchPhase.Began :
						botap.SetActive(false);
						fp = touch.position;
						lp = touch.position;
						// A touch left of screen center mirrors the player with negative x scale;
						// one exactly on the center line changes neither way.
						if(touch.position.x < Screen.width/2){
							Vector3 escala = player.transform.localScale;
							escala.x = -0.4f;
							player.transform.localScale = escala;
						}
						if(touch.position.x > Screen.width/2){
							Vector3 escala = player.transform.localScale;
							escala.x = 0.4f;
							player.transform.localScale = escala;
						}
						// golpe stays true until a touch reaches the Ended phase.
						anim.SetBool("golpe",true);
						break;
						
					case TouchPhase.Moved :
						lp = touch.position;
						break;
						
					case TouchPhase.Stationary :
						break;
						
					case TouchPhase.Ended :
						anim.SetBool("golpe",false);
						break;
					}
				}
			}
		}
		// Keyboard turning sits outside the perdeu check, so it still works after game over, and
		// it never sets golpe.
		if(Input.GetKeyDown("a")){
			Vector3 escala = player.transform.localScale;
			escala.x = -0.4f;
			player.transform.localScale = escala;
		}
		if(Input.GetKeyDown("s")){
			Vector3 escala = player.transform.localScale;
			escala.x = 0.4f;
			player.transform.localScale = escala;
		}
	}
}
