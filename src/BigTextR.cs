/*
 * Fills the right-hand column of the menu pages. The 2000 band shows guide texts for the equipped
 * items, the 4000 band a six-column price table for the five Negai entries, and the 7000 band
 * summaries of three save slots read from PlayerPrefs. Like the other columns, it caches
 * ControllerCodeMenu in Start, clears its Text when selected is below 1000, and leaves the text
 * unchanged on bands it does not handle. The guide strings live in fields, so a slot whose item is
 * not owned keeps the guide from an earlier frame.
 */
using UnityEngine;
using UnityEngine.UI;

	public class BigTextR : MonoBehaviour {
		private GameObject MenuController;
		private ControllerCodeMenu ControllerCodeMenu;

		private string soubiguide1;
		private string soubiguide2;
		private string soubiguide3;
		private string soubiguide4;



		/// <summary>
		/// Three save slots, each with day, story, money and play time. They are refreshed from
		/// PlayerPrefs every frame.
		/// </summary>
		private int day1;
		private int story1;
		private int money1;
		private int playTime1;
		private int day2;
		private int story2;
		private int money2;
		private int playTime2;
		private int day3;
		private int story3;
		private int money3;
		private int playTime3;



		void Start () {
			MenuController = GameObject.Find("MenuController");
			ControllerCodeMenu= MenuController.GetComponent<ControllerCodeMenu>();
		}
		void Update () {
			if(ControllerCodeMenu.selected < 1000){
				GetComponent<Text>().text=string.Empty;
			}


			// Same ownership rule as the name column in BigTextL, so each guide line sits beside
			// its item name; index 0 gives an empty line.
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
				// Each of the five rows reads columns 0 to 5 of its price table at the currently
				// chosen Negai index, separated by five spaces.
				GetComponent<Text> ().text = "\n\n\n\n              "+ SystemContentsList.Negai1Price[SystemDataList.Negai1,0] + "     " + SystemContentsList.Negai1Price[SystemDataList.Negai1,1] + "     " + SystemContentsList.Negai1Price[SystemDataList.Negai1,2] + "     " + SystemContentsList.Negai1Price[SystemDataList.Negai1,3] + "     " + SystemContentsList.Negai1Price[SystemDataList.Negai1,4] + "     " + SystemContentsList.Negai1Price[SystemDataList.Negai1,5] + "\n              "+ SystemContentsList.Negai2Price[SystemDataList.Negai2,0] + "     " + SystemContentsList.Negai2Price[SystemDataList.Negai2,1] + "     " + SystemContentsList.Negai2Price[SystemDataList.Negai2,2] + "     " + SystemContentsList.Negai2Price[SystemDataList.Negai2,3] + "     " + SystemContentsList.Negai2Price[SystemDataList.Negai2,4] + "     " + SystemContentsList.Negai2Price[SystemDataList.Negai2,5] + "\n              " + SystemContentsList.Negai3Price[SystemDataList.Negai3,0] + "     " + SystemContentsList.Negai3Price[SystemDataList.Negai3,1] + "     " + SystemContentsList.Negai3Price[SystemDataList.Negai3,2] + "     " + SystemContentsList.Negai3Price[SystemDataList.Negai3,3] + "     " + SystemContentsList.Negai3Price[SystemDataList.Negai3,4] + "     " + SystemContentsList.Negai3Price[SystemDataList.Negai3,5] + "\n              " + SystemContentsList.Negai4Price[SystemDataList.Negai4,0] + "     " + SystemContentsList.Negai4Price[SystemDataList.Negai4,1] + "     " + SystemContentsList.Negai4Price[SystemDataList.Negai4,2] + "     " + SystemContentsList.Negai4Price[SystemDataList.Negai4,3] + "     " + SystemContentsList.Negai4Price[SystemDataList.Negai4,4] + "     " + SystemContentsList.Negai4Price[SystemDataList.Negai4,5] + "\n              " + SystemContentsList.Negai5Price[SystemDataList.Negai5,0] + "     " + SystemContentsList.Negai5Price[SystemDataList.Negai5,1] + "     " + SystemContentsList.Negai5Price[SystemDataList.Negai5,2] + "     " + SystemContentsList.Negai5Price[SystemDataList.Negai5,3] + "     " + SystemContentsList.Negai5Price[SystemDataList.Negai5,4] + "     " + SystemContentsList.Negai5Price[SystemDataList.Negai5,5] + "\n";
			}


			// PlayerPrefs.GetInt returns 0 for a missing key, so an empty slot reads as day 0,
			// story 0 and zero money and time.
			day1=PlayerPrefs.GetInt("Day1");
			story1=PlayerPrefs.GetInt("Story1");
			money1=PlayerPrefs.GetInt("Money1");
			playTime1=PlayerPrefs.GetInt("PlayTime1");

			day2=PlayerPrefs.GetInt("Day2");
			story2=PlayerPrefs.GetInt("Story2");
			money2=PlayerPrefs.GetInt("Money2");
			playTime2=PlayerPrefs.GetInt("PlayTime2");

			day3=PlayerPrefs.GetInt("Day3");
			story3=PlayerPrefs.GetInt("Story3");
			money3=PlayerPrefs.GetInt("Money3");
			playTime3=PlayerPrefs.GetInt("PlayTime3");

			// Only day and story are clamped at 0; money and play time are shown as stored.
			if(day1<0){day1=0;}
			if(story1<0){story1=0;}
			if(day2<0){day2=0;}
			if(story2<0){story2=0;}
			if(day3<0){day3=0;}
			if(story3<0){story3=0;}


			if (ControllerCodeMenu.selected >= 7000 && ControllerCodeMenu.selected < 8000) {


				// Play time is split into digits, treating the value as seconds. 3725 gives 0,1 :
				// 0,2 : 0,5, which reads "01:02:05". From 100 hours up, the first part simply
				// grows, as in "100:00:00".
				GetComponent<Text> ().text = "\n\n\n         " + "第" + day1 + "日" + "  " + "第" + story1 + "話" + "\n         " + "残金" + money1 + "円" + "  " + playTime1 / 36000 + (playTime1 % 36000) / 3600 + ":" + (playTime1 % 3600) / 600 + (playTime1 % 600) / 60 + ":" + (playTime1 % 60) / 10 + playTime1 % 10 + "\n         " + "第" + day2 + "日" + "  " + "第" + story2 + "話" + "\n         " + "残金" + money2 + "円" + "  " + playTime2 / 36000 + (playTime2 % 36000) / 3600 + ":" + (playTime2 % 3600) / 600 + (playTime2 % 600) / 60 + ":" + (playTime2 % 60) / 10 + playTime2 % 10 + "\n         " + "第" + day3 + "日" + "  " + "第" + story3 + "話" + "\n         " + "残金" + money3 + "円" + "  " + playTime3 / 36000 + (playTime3 % 36000) / 3600 + ":" + (playTime3 % 3600) / 600 + (playTime3 % 600) / 60 + ":" + (playTime3 % 60) / 10 + playTime3 % 10;


			}
		}
	}
