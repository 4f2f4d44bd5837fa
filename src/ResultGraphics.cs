/*
 * Chooses a result-screen sprite once at start. Id 1 shows image[1] when WinorLose is 2 or more
 * and image[0] on a win. Id 2 shows image[1] only in episode 21. image[0] is overwritten with the
 * renderer's current sprite, so the array needs at least two entries.
 */
using UnityEngine;

public class ResultGraphics : MonoBehaviour {
	public int myid;
	public Sprite[] image;
	SpriteRenderer SpriteRenderer;
	public AudioClip[] se;

	void Start () {	
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		image[0] = SpriteRenderer.sprite;
		
		SpriteRenderer.sprite = image [0];
		
		if(myid == 1){
			if(SystemDataList.WinorLose == 1){
				SpriteRenderer.sprite = image [0];
			}
			if(SystemDataList.WinorLose >= 2){
				SpriteRenderer.sprite = image [1];
			}
		}
		if(myid == 2){
			if(SystemDataList.Story != 21){
				SpriteRenderer.sprite = image [0];
			}
			if(SystemDataList.Story == 21){
				SpriteRenderer.sprite = image [1];
			}
		}
	}
	
}
