/*
 * Swaps the title background sprite from ControllerCodeTitle.selected: image0 at 0, image1 on the
 * load screen and image2 on the credits screen.
 */
using UnityEngine;

public class StaticCodeTitle : MonoBehaviour
{
	private GameObject TitleController; // コントローラーの格納
	private ControllerCodeTitle ControllerCodeTitle; // コントローラーの取得

	private SpriteRenderer SpriteRenderer;
	public Sprite image0;
	public Sprite image1;
	public Sprite image2;
	
	// Use this for initialization
	void Start ()
	{
		TitleController  = GameObject.Find("TitleController");
		ControllerCodeTitle = TitleController.GetComponent<ControllerCodeTitle>();
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
				
		// image0 is taken from the starting sprite rather than from the Inspector.
		image0 = SpriteRenderer.sprite;
		SpriteRenderer.sprite = image0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Values 1–1999 match none of these rules, so hovering a menu button keeps the current
		// background.
		if(ControllerCodeTitle.selected == 0){
			SpriteRenderer.sprite = image0;
		}
		if(ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000){
			SpriteRenderer.sprite = image1;
		}
		if(ControllerCodeTitle.selected >= 3000){
			SpriteRenderer.sprite = image2;
		}
	}
}
