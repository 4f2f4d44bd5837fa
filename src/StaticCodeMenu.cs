/*
 * Swaps this object's sprite to the background of each menu screen, matching the selected code
 * exactly at each screen's base value (0, 1000, up to 7000, and 9000). Item codes such as 1003
 * match nothing and keep the screen's image.
 */
using UnityEngine;

public class StaticCodeMenu : MonoBehaviour {



	GameObject MenuController;
	ControllerCodeMenu ControllerCodeMenu;
	SpriteRenderer SpriteRenderer;

	public Sprite image0;
	public Sprite image1;
	public Sprite image2;
	public Sprite image3;
	public Sprite image4;
	public Sprite image5;
	public Sprite image6;
	public Sprite image7;
	public Sprite image8;
	public Sprite image9;


	// Use this for initialization
	void Start () {
		MenuController = GameObject.Find ("MenuController");
		ControllerCodeMenu = MenuController.GetComponent<ControllerCodeMenu> ();
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		// image0 takes the renderer's starting sprite, replacing any assigned one, so returning to
		// code 0 restores the sprite the scene began with.
		image0 = SpriteRenderer.sprite;
		SpriteRenderer.sprite = image0;
	}
	
	// Update is called once per frame
	void Update () {
		if(ControllerCodeMenu.selected==0){
			SpriteRenderer.sprite = image0;
		}
		if(ControllerCodeMenu.selected==1000){
			SpriteRenderer.sprite = image1;
		}
		if(ControllerCodeMenu.selected==2000){
			SpriteRenderer.sprite = image2;
		}
		if(ControllerCodeMenu.selected==3000){
			SpriteRenderer.sprite = image3;
		}
		if(ControllerCodeMenu.selected==4000){
			SpriteRenderer.sprite = image4;
		}
		if(ControllerCodeMenu.selected==5000){
			SpriteRenderer.sprite = image5;
		}
		if(ControllerCodeMenu.selected==6000){
			SpriteRenderer.sprite = image6;
		}
		if(ControllerCodeMenu.selected==7000){
			SpriteRenderer.sprite = image7;
		}
		if(ControllerCodeMenu.selected==9000){
			SpriteRenderer.sprite = image9;
		}

	}
}
