/*
 * Handles two clickable sprites on the talk screen, chosen by myid. The myid 1 button advances the
 * dialogue held in ControllerCodeTalk. The myid 2 button fades up on hover and, on click, plays a
 * sound and writes the next scene name into SCeffect.SC based on SystemDataList.Story.
 */
using UnityEngine;

public class ButtonCodeTalk : MonoBehaviour
{
    public Sprite image1;
    public Sprite image2;
	
	public int myid;
	
	private GameObject TalkController; // コントローラーの格納
	private ControllerCodeTalk ControllerCodeTalk; // コントローラーの取得
	
	private SpriteRenderer SpriteRenderer;
	
	// SE
	public AudioClip[] se;
	private AudioSource AudioSource;
	
	// Use this for initialization
	void Start ()
	{
		// 要素の取得
		AudioSource = gameObject.GetComponent<AudioSource>();
		TalkController  = GameObject.Find("TalkController");
		ControllerCodeTalk = TalkController.GetComponent<ControllerCodeTalk>();
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		
		// image1 is overwritten with whatever sprite the renderer starts with, replacing the
		// Inspector value.
		image1 = SpriteRenderer.sprite;
		SpriteRenderer.sprite = image1;
		if(myid == 2){
		// At rest the myid 2 button is drawn at half the UI transparency setting; OnMouseExit
		// restores this after hover made it fully opaque.
		SpriteRenderer.color = new Color(1f, 1f, 1f, SystemContentsList.UItransparent/2f);
		}
	}
    
	void OnMouseEnter ()
    {
        // マウスのカーソルが乗ったときに呼び出されます
		if(myid == 2){
		SpriteRenderer.color = new Color(1f, 1f, 1f, 1f);
		AudioSource.PlayOneShot(se[0]);
		}
    }
 
    void OnMouseExit ()
    {
        // マウスのカーソルが離れたとき、指がオブジェクトから離れたときに呼び出されます
        if(myid == 2){
		SpriteRenderer.color = new Color(1f, 1f, 1f, SystemContentsList.UItransparent/2f);
		}
    }
    
    void OnMouseDown ()
    {
        // マウスのボタンが押されたとき、タップされたときに呼び出されます
        
        // システム報告の送りON
        if(myid == 1 && ControllerCodeTalk.calced == 1){
		// Advances only while calced is 1 and then clears it, so one click moves exactly one line
		// until the controller sets calced again.
		ControllerCodeTalk.line = ControllerCodeTalk.line+1;
		ControllerCodeTalk.calced = 0;
		}
		
		// システム報告の送りOFF
		if(myid == 2){
		AudioSource.PlayOneShot(se[1]);
		// Stories 1, 8 and 16 lead to battle, 5 to the title, 21 to the result scene, and every
		// other story back to the menu.
		if(SystemDataList.Story == 1){
		SCeffect.SC = "battle_1";
		}
		else if(SystemDataList.Story == 5){
		SCeffect.SC = "title_1";
		}
		else if(SystemDataList.Story == 8){
		SCeffect.SC = "battle_1";
		}
		else if(SystemDataList.Story == 16){
		SCeffect.SC = "battle_1";
		}
		else if(SystemDataList.Story == 21){
		SCeffect.SC = "result_1";
		}
		else{
    	SCeffect.SC = "menu_1";
		}
		}
    }
}
