/*
 * Draws the talk scene's background (myid 1) and two character portraits (myid 2 and 3). The
 * sprite indices and transparency codes come from ControllerCodeTalk and are reread every frame.
 */
using UnityEngine;

public class TalkGraphics : MonoBehaviour
{
	public int myid;
	
	public int number;
	
	public int transparent;
	
	public Sprite[] pictures;
	
	SpriteRenderer SpriteRenderer;
	
	private GameObject TalkController; // コントローラーの格納
	private ControllerCodeTalk ControllerCodeTalk; // コントローラーの取得

	// Use this for initialization
	void Start ()
	{
		// 要素の取得
		TalkController  = GameObject.Find("TalkController");
		ControllerCodeTalk = TalkController.GetComponent<ControllerCodeTalk>();
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		
		// Start replaces pictures[0] with the starting sprite, then the background sets back to 1
		// so it opens on picture 1.
		pictures[0] = SpriteRenderer.sprite;
		SpriteRenderer.sprite = pictures[0];
		
		if(myid == 1){
		ControllerCodeTalk.back=1;
		number=ControllerCodeTalk.back;
		SpriteRenderer.sprite = pictures[number];
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(myid == 1){
		number=ControllerCodeTalk.back;
		}
		if(myid == 2){
		number=ControllerCodeTalk.chara1;
		transparent=ControllerCodeTalk.c1tran;
		}
		if(myid == 3){
		number=ControllerCodeTalk.chara2;
		transparent=ControllerCodeTalk.c2tran;
		}
		
		// Each index read from the controller must lie within this object's pictures array.
		SpriteRenderer.sprite = pictures[number];
		
		// The background at index 0 is forced opaque; with a nonzero index none of these rules
		// applies to it, so its color stays as it was.
		if(myid == 1 && number==0){
			SpriteRenderer.color = new Color(1,1,1,1);//目標の透明度を求める
		}
		// Index 0 hides a portrait whatever its transparency code. Otherwise code 0 hides it, 1
		// shows it fully and 2 uses a third of the UI transparency setting.
		if(myid != 1 && number==0){
			SpriteRenderer.color = new Color(1,1,1,0);//目標の透明度を求める
		}
		else if(myid != 1 && transparent==0){
			SpriteRenderer.color = new Color(1,1,1,0);//目標の透明度を求める
		}
		else if(myid != 1 && transparent==1){
			SpriteRenderer.color = new Color(1,1,1,1);//目標の透明度を求める
		}
		else if(myid != 1 && transparent==2){
			SpriteRenderer.color = new Color(1,1,1,SystemContentsList.UItransparent/3f);//目標の透明度を求める
		}
	}
}
