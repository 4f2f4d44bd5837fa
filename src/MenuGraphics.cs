/*
 * Animates a menu sprite by flipping between two frames, and for myid 1, 2 and 3 shows or hides it
 * from the shop, equip and training new flags. Start sets the first state and Update repeats the
 * same flag checks each frame. While a submenu code of 1000 or more is selected, every instance is
 * hidden.
 */
using UnityEngine;

public class MenuGraphics : MonoBehaviour {



	public Sprite[] image;
	public int number;
	public int myid;
	GameObject MenuController;
	ControllerCodeMenu ControllerCodeMenu;
	SpriteRenderer SpriteRenderer;
	private float timeElapsed;
	public AudioClip[] se;
	private AudioSource AudioSource;
	public Vector3 defpos;



	// Use this for initialization
	void Start () {
		AudioSource = gameObject.GetComponent<AudioSource> ();
		
		if(AudioSource!=null){
			AudioSource.volume=SystemContentsList.SEvolume;
		}

		MenuController = GameObject.Find ("MenuController");
		ControllerCodeMenu = MenuController.GetComponent<ControllerCodeMenu> ();
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		SpriteRenderer.sprite = image [0];

		if(myid==1 && SystemDataList.ShopIsNew==0){
			SpriteRenderer.color = new Color (1f,1f,1f,0f);
		}else if(myid==1 && SystemDataList.ShopIsNew==1){
			SpriteRenderer.color = new Color (1f,1f,1f,1f);
		}


		if(myid==2 && SystemDataList.EquipIsNew==0){
			SpriteRenderer.color = new Color (1f,1f,1f,0f);
		}else if(myid==2 && SystemDataList.EquipIsNew==1){
			SpriteRenderer.color = new Color (1f,1f,1f,1f);
		}

		// Any TrainIsNew value other than 1 hides the marker, not only 0.
		if(myid==3 && SystemDataList.TrainIsNew!=1){
			SpriteRenderer.color = new Color (1f,1f,1f,0f);
		}else if(myid==3 && SystemDataList.TrainIsNew==1){
			SpriteRenderer.color = new Color (1f,1f,1f,1f);
		}

	}
	
	// Update is called once per frame
	void Update () {

		if(ControllerCodeMenu.selected>=1000){
			SpriteRenderer.color = new Color (1f,1f,1f,0f);
		}else if(myid==1 && SystemDataList.ShopIsNew==0){
			SpriteRenderer.color = new Color (1f,1f,1f,0f);
		}else if(myid==1 && SystemDataList.ShopIsNew==1){
			SpriteRenderer.color = new Color (1f,1f,1f,1f);
		}else if(myid==2 && SystemDataList.EquipIsNew==0){
			SpriteRenderer.color = new Color (1f,1f,1f,0f);
		}else if(myid==2 && SystemDataList.EquipIsNew==1){
			SpriteRenderer.color = new Color (1f,1f,1f,1f);
		}else if(myid==3 && SystemDataList.TrainIsNew!=1){
			SpriteRenderer.color = new Color (1f,1f,1f,0f);
		}else if(myid==3 && SystemDataList.TrainIsNew==1){
			SpriteRenderer.color = new Color (1f,1f,1f,1f);
		}

		timeElapsed += Time.deltaTime;
		// number goes 0, then 1, then back to 0, with each frame held for 0.125 s, so a full cycle
		// takes 0.25 s. Resetting timeElapsed keeps the second check from firing in the same
		// frame.
		if(timeElapsed >= 0.125f && number!=1){
			number++;
			timeElapsed = 0f;
		}
		if(timeElapsed >= 0.125f && number==1){
			number=0;
			timeElapsed = 0f;
		}
		SpriteRenderer.sprite = image [number];

	}
}
