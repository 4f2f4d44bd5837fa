/*
 * Plays a 12-frame screen wipe at 0.02 s per frame. On load, image[12] to image[23] play and then
 * the sprite is hidden. When another script sets the static SC to a scene name, image[0] to
 * image[11] play opaque and that scene is loaded at the last frame. Z is -1.5 while either
 * animation runs and 2.0 when idle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SCeffect : MonoBehaviour
{

public float timeElapsed;
public int number;
public Sprite[] image;

	public Vector3 pos;
	public int started;
	/// <summary>
	/// Being static, SC persists across scene loads. Start clears it so the new scene does not
	/// start another transition at once.
	/// </summary>
	public static string SC;

	SpriteRenderer SpriteRenderer;
	
	public AudioClip[] se;
	AudioSource AudioSource;
	GameObject cam;
	public Vector3 campos;

	// Use this for initialization
	void Start ()
	{
		cam = GameObject.Find ("Main Camera");
		AudioSource = this.gameObject.GetComponent<AudioSource>();
        if(AudioSource != null)
        {AudioSource.volume = SystemContentsList.SEvolume;}

		SpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
		
		pos = this.transform.position;
		this.transform.position = new Vector3(pos.x, pos.y, -1.5f);
			
		SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			
		number = 0;
		started = 0;
		SC = string.Empty;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(started == 0){
		timeElapsed += Time.deltaTime;
            if (timeElapsed >= 0.02f && number < 11){
			number ++;
			timeElapsed = 0.0f;
			}
			
			if(timeElapsed >= 0.02f && number == 11)
            {
			number = 0;
			timeElapsed = 0.0f;
			started = 1;
			SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            }
			
		SpriteRenderer.sprite = image[number+12];
		}

		if(SC != string.Empty){
		timeElapsed += Time.deltaTime;
            if (timeElapsed >= 0.02f && number < 11){
			number ++;
			timeElapsed = 0.0f;
			}
			
			if(timeElapsed >= 0.02f && number == 11)
            {
			timeElapsed = 0.0f;
			SceneManager.LoadScene(SC);
			}

		SpriteRenderer.sprite = image[number];
		}
		
			if(started == 0){
			pos = this.transform.position;
			this.transform.position = new Vector3(pos.x, pos.y, -1.5f);
			}
			
			else if(SC != string.Empty){
			pos = this.transform.position;
			this.transform.position = new Vector3(pos.x, pos.y, -1.5f);
			// Needed because the opening animation ends by setting alpha to 0.
			SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			
			else{
			pos = this.transform.position;
			this.transform.position = new Vector3(pos.x, pos.y, 2.0f);
			}
	}
}
