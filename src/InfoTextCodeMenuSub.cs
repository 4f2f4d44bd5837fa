/*
 * Shows submenu hints driven by the menu controller's selected code. The thousands of that code
 * give the screen and the rest gives the item: 1003 is item 3 of screen 1000, and a remainder of
 * 999 is the back item. Every check runs each frame in order, so a later match overwrites an
 * earlier one, and a code that no check matches keeps the previous frame's text. Shop entries come
 * from SystemDataList.Shop and the guide arrays in SystemContentsList.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoTextCodeMenuSub : MonoBehaviour {



	GameObject MenuController;
	ControllerCodeMenu ControllerCodeMenu;
	int modoricheck;


	// Use this for initialization
	void Start () {
		MenuController = GameObject.Find ("MenuController");
		ControllerCodeMenu = MenuController.GetComponent<ControllerCodeMenu> ();
	}
	
	// Update is called once per frame
	void Update () {
		// For example, 5999 % 1000 gives 999, the back item of screen 5000.
		modoricheck=ControllerCodeMenu.selected%1000;
		if(ControllerCodeMenu.selected<1000){
			GetComponent<Text>().text = string.Empty;
		}
		if(ControllerCodeMenu.selected>=1000 && ControllerCodeMenu.selected<2000 && modoricheck==999){
			GetComponent<Text>().text="オヤシロに戻ります。";
		}
		if(ControllerCodeMenu.selected==1000){
			GetComponent<Text>().text="ポイントで商品の説明を表示します。クリックで購入します。";
		}
		// Codes 1001 to 1009 map to shop slots 0 to 8: slots 0 to 4 are buddies, 5 and 6 are
		// gates, 7 and 8 are weapons. A slot's value indexes the matching guide array, and a value
		// of 0 marks an empty slot, which is cleared below.
		if(ControllerCodeMenu.selected>=1001 && ControllerCodeMenu.selected<=1005 && SystemDataList.Shop[ControllerCodeMenu.selected-1001]!=0){
			GetComponent<Text>().text=SystemContentsList.BuddyGuide[SystemDataList.Shop[ControllerCodeMenu.selected-1001]];
		}
		if(ControllerCodeMenu.selected>=1006 && ControllerCodeMenu.selected<=1007 && SystemDataList.Shop[ControllerCodeMenu.selected-1001]!=0){
			GetComponent<Text>().text=SystemContentsList.GateGuide[SystemDataList.Shop[ControllerCodeMenu.selected-1001]];
		}
		if(ControllerCodeMenu.selected>=1008 && ControllerCodeMenu.selected<=1009 && SystemDataList.Shop[ControllerCodeMenu.selected-1001]!=0){
			GetComponent<Text>().text=SystemContentsList.WeaponGuide[SystemDataList.Shop[ControllerCodeMenu.selected-1001]];
		}
		if(ControllerCodeMenu.selected>=1001 && ControllerCodeMenu.selected<=1009 && SystemDataList.Shop[ControllerCodeMenu.selected-1001]==0){
			GetComponent<Text>().text=string.Empty;
		}
		string divine1 =""+SystemDataList.Divine1;
		// PadLeft right-aligns each value to four characters, so 37 becomes two spaces followed by
		// 37. Longer numbers stay whole and push the later columns to the right.
		divine1 = divine1.PadLeft(4,' ');
		string divine2 =""+SystemDataList.Divine2;
		divine2 = divine2.PadLeft(4,' ');
		string divine3 =""+SystemDataList.Divine3;
		divine3 = divine3.PadLeft(4,' ');
		string divine4 =""+SystemDataList.Divine4;
		divine4 = divine4.PadLeft(4,' ');




		string divine5 =""+SystemDataList.Divine5;
		divine5 = divine5.PadLeft(4,' ');
		string divine6 =""+SystemDataList.Divine6;
		divine6 = divine6.PadLeft(4,' ');


		if(ControllerCodeMenu.selected>=4000 && ControllerCodeMenu.selected<5000){
			GetComponent<Text>().text="              "+divine1+"      "+divine2+"      "+divine3+"      "+divine4+"      "+divine5+"      "+divine6;
			
		}
		if(ControllerCodeMenu.selected==5000){
			GetComponent<Text>().text="修行を選択してください。";
		}
		if(ControllerCodeMenu.selected>=5000 && ControllerCodeMenu.selected<6000 && modoricheck==999){
			GetComponent<Text>().text="トップに戻ります。";
		}
		// These hints show only when the equipped buddy, gate or weapon is flagged as obtained in
		// its Get array. Otherwise the earlier text stays.
		if(ControllerCodeMenu.selected==5001 && SystemDataList.BuddyGet[SystemDataList.Buddy1]==1){
			GetComponent<Text>().text="生きとし生ける万物に感謝の気持ちを持つことだ。さすれば必ず往くべき道は拓ける。";
		}
		if(ControllerCodeMenu.selected==5002 && SystemDataList.BuddyGet[SystemDataList.Buddy2]==1){
			GetComponent<Text>().text="世間と自分、どちらをとるか？究極の問いの答えを導き出せば新しい世界へ行ける。";
		}
		if(ControllerCodeMenu.selected==5003 && SystemDataList.GateGet[SystemDataList.Gate]==1){
			GetComponent<Text>().text="巡り往くものはまた巡り来る。やむをえず好機を手放しても、それは罪ではないのだ。";
		}
		if(ControllerCodeMenu.selected==5004 && SystemDataList.WeaponGet[SystemDataList.Weapon]==1){
			GetComponent<Text>().text="掃除も大切な修行の一環です。手入れのされたオヤシロには人を呼ぶ力があります。";
		}
		if(ControllerCodeMenu.selected==7000){
			GetComponent<Text>().text="どこにセーブしますか？";
		}
		if(ControllerCodeMenu.selected>=7001 && ControllerCodeMenu.selected<=7003){
			GetComponent<Text>().text="ここにセーブします。既にあるデータは上書きされます。";
		}
		if(ControllerCodeMenu.selected>=7000 && ControllerCodeMenu.selected<=7999 && modoricheck==999){
			GetComponent<Text>().text="前の画面に戻ります。";
		}
	}

}
