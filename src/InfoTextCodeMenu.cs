/*
 * Shows the top menu's hint for the item the menu controller has selected, rewriting the Text
 * component on this object every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoTextCodeMenu : MonoBehaviour {



	GameObject MenuController;
	ControllerCodeMenu ControllerCodeMenu;



	// Use this for initialization
	void Start () {
		MenuController = GameObject.Find ("MenuController");
		ControllerCodeMenu = MenuController.GetComponent<ControllerCodeMenu> ();
	}
	
	// Update is called once per frame
	void Update () {
		// A code of 1000 or more means a submenu screen is open, so the top hint is cleared.
		if(ControllerCodeMenu.selected>=1000){
			GetComponent<Text>().text = string.Empty;
		}

		if(ControllerCodeMenu.selected==0){
			GetComponent<Text>().text="どうしようかな？";
		}
		if(ControllerCodeMenu.selected==1){
			GetComponent<Text>().text="お賽銭を支払ってバディ、ゲート、必殺武器を買います。";
		}
		if(ControllerCodeMenu.selected==2){
			GetComponent<Text>().text="購入済みのバディ、ゲート、必殺武器を付け替えます。";		
		}
		if(ControllerCodeMenu.selected==3){
			GetComponent<Text>().text="オヤシロの現状を確認します。";
		}
		if(ControllerCodeMenu.selected==4){
			GetComponent<Text>().text="神通力を消費して、参拝客の皆さんの願いごとを叶えます。";
		}
		if(ControllerCodeMenu.selected==5){
			GetComponent<Text>().text="スピリットを消費して、戦闘能力を高めます。";
		}
		if(ControllerCodeMenu.selected==6){
			GetComponent<Text>().text="夜が来て、戦闘を開始します。";
		}
		if(ControllerCodeMenu.selected==7){
			GetComponent<Text>().text="進行状況を記録します。";
		}
		// Items 8 and 10 have no hint. Codes 11 to 999 match no branch and leave the last text in
		// place.
		if(ControllerCodeMenu.selected==8){
			GetComponent<Text>().text=string.Empty;

		}
		if(ControllerCodeMenu.selected==9){
			GetComponent<Text>().text="タイトル画面に戻ります。";
		}
		if(ControllerCodeMenu.selected==10){
			GetComponent<Text>().text=string.Empty;
		}
	}
}
