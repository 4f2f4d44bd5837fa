/*
 * Shows the prices for the same six Shop slots that BigTextL names, in a column further right on
 * the 1000–1999 page. It clears its Text when ControllerCodeMenu.selected is below 1000 and leaves
 * it unchanged on every other page.
 */
using UnityEngine;
using UnityEngine.UI;

	public class BigTextL2 : MonoBehaviour {
		private GameObject MenuController;
		private ControllerCodeMenu ControllerCodeMenu;

		void Start () {
			MenuController = GameObject.Find("MenuController");
			ControllerCodeMenu= MenuController.GetComponent<ControllerCodeMenu>();
		}
		void Update () {
			if(ControllerCodeMenu.selected < 1000){
				GetComponent<Text>().text=string.Empty;
			}

			// Prices are right-aligned to four characters, so 300 becomes " 300". The lookups run
			// every frame, so the Shop indexes must be valid even off this page.
			string petShop1 = string.Empty+SystemContentsList.BuddyPrice[SystemDataList.Shop[0]];
			petShop1=petShop1.PadLeft(4,' ');
			string petShop2 = string.Empty+SystemContentsList.BuddyPrice[SystemDataList.Shop[1]];
			petShop2=petShop2.PadLeft(4,' ');
			string gateShop1 = string.Empty+SystemContentsList.GatePrice[SystemDataList.Shop[5]];
			gateShop1=gateShop1.PadLeft(4,' ');
			string gateShop2 = string.Empty+SystemContentsList.GatePrice[SystemDataList.Shop[6]];
			gateShop2=gateShop2.PadLeft(4,' ');
			string weaponShop1 = string.Empty+SystemContentsList.WeaponPrice[SystemDataList.Shop[7]];
			weaponShop1=weaponShop1.PadLeft(4,' ');
			string weaponShop2 = string.Empty+SystemContentsList.WeaponPrice[SystemDataList.Shop[8]];
			weaponShop2=weaponShop2.PadLeft(4,' ');



			if (ControllerCodeMenu.selected >=1000 && ControllerCodeMenu.selected <2000) {
				// Three leading newlines match BigTextL, so each price lands on the same row as
				// its item name.
				GetComponent<Text> ().text = "\n\n\n                                                                         " + petShop1 + "\n                                                                         " + petShop2+ "\n                                                                         " +gateShop1+ "\n                                                                         " +gateShop2 + "\n                                                                         " + weaponShop1 + "\n                                                                         " + weaponShop2;
			}

		}
	}
