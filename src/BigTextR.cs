using UnityEngine;
using UnityEngine.UI;

	/// <summary>
	/// Right-hand panel: descriptions of the equipped items, the costs of the wishes and the
	/// summary of the save slots.
	/// </summary>
	public class BigTextR : MonoBehaviour {
		private GameObject MenuController;
		private ControllerCodeMenu ControllerCodeMenu;

		private string soubiguide1;
		private string soubiguide2;
		private string soubiguide3;
		private string soubiguide4;



		private int sv1;
		private int sv2;
		private int sv3;
		private int sv4;
		private int sv5;
		private int sv6;
		private int sv7;
		private int sv8;
		private int sv9;
		private int sv10;
		private int sv11;
		private int sv12;



		void Start () {
			MenuController = GameObject.Find("MenuController");
			ControllerCodeMenu= MenuController.GetComponent<ControllerCodeMenu>();
		}
		void Update () {
			if(ControllerCodeMenu.selected < 1000){
				GetComponent<Text>().text=string.Empty;
			}


			// The same ownership and slot 0 rules as the names in BigTextL, so that a name and its
			// description change together.
			if(SystemDataList.BuddyGet[SystemDataList.Buddy1] == 1 && SystemDataList.Buddy1 != 0) {
				soubiguide1=SystemContentsList.BuddyGuide[SystemDataList.Buddy1];
			}else if(SystemDataList.Buddy1 == 0) {
				soubiguide1=string.Empty;
			}

			if(SystemDataList.BuddyGet[SystemDataList.Buddy2] == 1 && SystemDataList.Buddy2 != 0) {
				soubiguide2=SystemContentsList.BuddyGuide[SystemDataList.Buddy2];
			}else if(SystemDataList.Buddy2 == 0) {
				soubiguide2=string.Empty;
			}
			

			if(SystemDataList.GateGet[SystemDataList.Gate] == 1 && SystemDataList.Gate != 0) {
				soubiguide3=SystemContentsList.GateGuide[SystemDataList.Gate];
			}else if(SystemDataList.Gate == 0) {
				soubiguide3=string.Empty;
			}

			if(SystemDataList.WeaponGet[SystemDataList.Weapon] == 1 && SystemDataList.Weapon != 0) {
				soubiguide4=SystemContentsList.WeaponGuide[SystemDataList.Weapon];
			}else if(SystemDataList.Weapon == 0) {
				soubiguide4=string.Empty;
			}

			if (ControllerCodeMenu.selected >=2000 && ControllerCodeMenu.selected <3000) {
				GetComponent<Text> ().text = "\n\n\n\n\n  " + soubiguide1+ "\n  " + soubiguide2+ "\n  "+ soubiguide3+ "\n  " + soubiguide4;
			}


			if (ControllerCodeMenu.selected >=4000 && ControllerCodeMenu.selected <5000) {
				// Each wish level has six cost entries, and columns 0 to 5 are all printed; the
				// second dimension of every NegaiNPrice array must be at least 6.
				GetComponent<Text> ().text = "\n\n\n\n              "+ SystemContentsList.Negai1Price[SystemDataList.Negai1,0] + "     " + SystemContentsList.Negai1Price[SystemDataList.Negai1,1] + "     " + SystemContentsList.Negai1Price[SystemDataList.Negai1,2] + "     " + SystemContentsList.Negai1Price[SystemDataList.Negai1,3] + "     " + SystemContentsList.Negai1Price[SystemDataList.Negai1,4] + "     " + SystemContentsList.Negai1Price[SystemDataList.Negai1,5] + "\n              "+ SystemContentsList.Negai2Price[SystemDataList.Negai2,0] + "     " + SystemContentsList.Negai2Price[SystemDataList.Negai2,1] + "     " + SystemContentsList.Negai2Price[SystemDataList.Negai2,2] + "     " + SystemContentsList.Negai2Price[SystemDataList.Negai2,3] + "     " + SystemContentsList.Negai2Price[SystemDataList.Negai2,4] + "     " + SystemContentsList.Negai2Price[SystemDataList.Negai2,5] + "\n              " + SystemContentsList.Negai3Price[SystemDataList.Negai3,0] + "     " + SystemContentsList.Negai3Price[SystemDataList.Negai3,1] + "     " + SystemContentsList.Negai3Price[SystemDataList.Negai3,2] + "     " + SystemContentsList.Negai3Price[SystemDataList.Negai3,3] + "     " + SystemContentsList.Negai3Price[SystemDataList.Negai3,4] + "     " + SystemContentsList.Negai3Price[SystemDataList.Negai3,5] + "\n              " + SystemContentsList.Negai4Price[SystemDataList.Negai4,0] + "     " + SystemContentsList.Negai4Price[SystemDataList.Negai4,1] + "     " + SystemContentsList.Negai4Price[SystemDataList.Negai4,2] + "     " + SystemContentsList.Negai4Price[SystemDataList.Negai4,3] + "     " + SystemContentsList.Negai4Price[SystemDataList.Negai4,4] + "     " + SystemContentsList.Negai4Price[SystemDataList.Negai4,5] + "\n              " + SystemContentsList.Negai5Price[SystemDataList.Negai5,0] + "     " + SystemContentsList.Negai5Price[SystemDataList.Negai5,1] + "     " + SystemContentsList.Negai5Price[SystemDataList.Negai5,2] + "     " + SystemContentsList.Negai5Price[SystemDataList.Negai5,3] + "     " + SystemContentsList.Negai5Price[SystemDataList.Negai5,4] + "     " + SystemContentsList.Negai5Price[SystemDataList.Negai5,5] + "\n";
			}


			// These are read from PlayerPrefs on every frame, even when the save screen is not
			// shown; a missing key reads as 0.
			sv1=PlayerPrefs.GetInt("Day1");
			sv2=PlayerPrefs.GetInt("Story1");
			sv3=PlayerPrefs.GetInt("Money1");
			sv4=PlayerPrefs.GetInt("PlayTime1");

			sv5=PlayerPrefs.GetInt("Day2");
			sv6=PlayerPrefs.GetInt("Story2");
			sv7=PlayerPrefs.GetInt("Money2");
			sv8=PlayerPrefs.GetInt("PlayTime2");

			sv9=PlayerPrefs.GetInt("Day3");
			sv10=PlayerPrefs.GetInt("Story3");
			sv11=PlayerPrefs.GetInt("Money3");
			sv12=PlayerPrefs.GetInt("PlayTime3");

			// Day and story values are clamped to 0 for display; money and play time are shown as
			// stored.
			if(sv1<0){sv1=0;}
			if(sv2<0){sv2=0;}
			if(sv5<0){sv5=0;}
			if(sv6<0){sv6=0;}
			if(sv9<0){sv9=0;}
			if(sv10<0){sv10=0;}


			if (ControllerCodeMenu.selected >= 7000 && ControllerCodeMenu.selected < 8000) {


				// Play time is in seconds and is split into h:mm:ss digit by digit, with two hour
				// digits; for example, 3725 gives 01:02:05. Above 359999 seconds the hour field
				// grows to three digits.
				GetComponent<Text> ().text = "\n\n\n         " + "第" + sv1 + "日" + "  " + "第" + sv2 + "話" + "\n         " + "残金" + sv3 + "円" + "  " + sv4 / 36000 + (sv4 % 36000) / 3600 + ":" + (sv4 % 3600) / 600 + (sv4 % 600) / 60 + ":" + (sv4 % 60) / 10 + sv4 % 10 + "\n         " + "第" + sv5 + "日" + "  " + "第" + sv6 + "話" + "\n         " + "残金" + sv7 + "円" + "  " + sv8 / 36000 + (sv8 % 36000) / 3600 + ":" + (sv8 % 3600) / 600 + (sv8 % 600) / 60 + ":" + (sv8 % 60) / 10 + sv8 % 10 + "\n         " + "第" + sv9 + "日" + "  " + "第" + sv10 + "話" + "\n         " + "残金" + sv11 + "円" + "  " + sv12 / 36000 + (sv12 % 36000) / 3600 + ":" + (sv12 % 3600) / 600 + (sv12 % 600) / 60 + ":" + (sv12 % 60) / 10 + sv12 % 10;


			}
		}
	}
