/*
 * Snaps this object to the clicked point on a 1/16-unit grid, makes it opaque and plays
 * pictures[0] to pictures[7], then hides it again. A new click restarts the sequence from frame 0,
 * even in the middle of a run.
 */
using UnityEngine;

public class CursorEffectController : MonoBehaviour
{
	Vector3 screenPos;
	Vector3 worldPos;
	public Sprite[] pictures;
	
    SpriteRenderer SpriteRenderer;

    Vector3 myPos;
	
	//変数定義
	public int working;//作動中か
	public int number;//画像
	float timeElapsed;

    // Use this for initialization
    void Start()
    {
        SpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
       }
	
	void Update(){
	 
		screenPos = Input.mousePosition;
		worldPos = Camera.main.ScreenToWorldPoint (screenPos);
		
        if (Input.GetMouseButtonDown(0))
        {
			// Subtracting the remainder rounds toward zero, because C# % keeps the sign of the
			// dividend: 1.1 gives 1.0625 and -1.1 gives -1.0625.
			myPos.x = worldPos.x - worldPos.x%0.0625f;
			myPos.y = worldPos.y - worldPos.y%0.0625f;
			myPos.z = 0.0f;
			this.transform.position = myPos;
			
           SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
           number = 0;
           timeElapsed = 0.0f;
           working = 1;
        }
		
        if (working == 1)
        {
			timeElapsed += Time.deltaTime;
            SpriteRenderer.sprite = pictures[number];
				
            // The threshold is only 0.01 s, so at 60 fps (about 0.0167 s per frame) each frame
            // moves on one picture.
            if (timeElapsed >= 0.01f && number < 7)
            {
            number ++;
            timeElapsed = 0.0f;
            }
            else if(timeElapsed >= 0.01f && number == 7)
            {
            SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            number = 0;
            timeElapsed = 0.0f;
            working = 0;
            }
        }
		
	}
}
