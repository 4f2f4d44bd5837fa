/*
 * Shows a hint line in a UI Text for the current title-screen selection, read from
 * ControllerCodeTitle each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoTextCodeTitle : MonoBehaviour
{
	private GameObject TitleController; // コントローラーの格納
	private ControllerCodeTitle ControllerCodeTitle; // コントローラーの取得
	
	// Use this for initialization
	void Start ()
	{
		TitleController  = GameObject.Find("TitleController");
		ControllerCodeTitle = TitleController.GetComponent<ControllerCodeTitle>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only the listed values change the text. Any other value, such as 3 for the credits
		// button or 3000 and up, leaves the last text in place.
		if(ControllerCodeTitle.selected == 0){
		GetComponent<Text>().text = SystemContentsList.Version;
		}
		if(ControllerCodeTitle.selected == 1){
		GetComponent<Text>().text = "最初から開始します。";
		}
		if(ControllerCodeTitle.selected == 2){
		GetComponent<Text>().text = "続きから開始します。";
		}
		if(ControllerCodeTitle.selected == 2000){
		GetComponent<Text>().text = "どれをロードしますか？";
		}
		if(ControllerCodeTitle.selected >= 2001 && ControllerCodeTitle.selected <= 2003){
		GetComponent<Text>().text = "これをロードします。";
		}
		if(ControllerCodeTitle.selected == 2999){
		GetComponent<Text>().text = "タイトル画面に戻ります。";
		}
	}
}
