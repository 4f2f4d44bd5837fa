/*
 * Cycles a sprite through the pictures array while ControllerCodeTalk.calced is 1, and for fontid
 * 1 hides it otherwise.
 */
using UnityEngine;

public class OriFontControllerTalk : MonoBehaviour
{
 	public int fontid;
	
	public int number;
	
	public Sprite[] pictures;
	
	private float timeElapsed;
	
	SpriteRenderer SpriteRenderer;
	
	//これは時間を設定し画像を回す
	
	private GameObject TalkController; // コントローラーの格納
	private ControllerCodeTalk ControllerCodeTalk; // コントローラーの取得
	
	// Use this for initialization
	void Start ()
	{
		// 要素の取得
		TalkController  = GameObject.Find("TalkController");
		ControllerCodeTalk = TalkController.GetComponent<ControllerCodeTalk>();
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		
		// pictures[0] is replaced with the renderer's starting sprite, so frame 0 is what the
		// object showed when the scene loaded.
		pictures[0] = SpriteRenderer.sprite;
	SpriteRenderer.sprite = pictures[0];
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(fontid ==1){
		
			if(ControllerCodeTalk.calced != 1){
				timeElapsed = 0;
				number = 0;
			}
			if(ControllerCodeTalk.calced == 1){
		        timeElapsed += Time.deltaTime;
			}
			// Frames 0–7 advance every 0.0625 seconds and wrap from 7 to 0, one full cycle every
			// 0.5 seconds, so pictures must hold at least 8 sprites. When calced leaves 1, the
			// cycle restarts from frame 0.
			if(timeElapsed >= 0.0625f && number < 7){
				number = number + 1;
				timeElapsed = 0;
			}
			else if(timeElapsed >= 0.0625f && number == 7){
				number = 0;
				timeElapsed = 0;
			}
			
		}
		
		// For any fontid other than 1, number is never changed here, so the sprite stays at the
		// index set on the component.
		SpriteRenderer.sprite = pictures[number];
		
		if(fontid == 1 && ControllerCodeTalk.calced == 1){
			SpriteRenderer.color = new Color(1,1,1,1);//目標の透明度を求める
		}
		if(fontid == 1 && ControllerCodeTalk.calced != 1){
			SpriteRenderer.color = new Color(1,1,1,0);//目標の透明度を求める
		}
	}
}
