/*
 * Fills the Text on its own GameObject every frame with the left-hand column of a menu page,
 * chosen by ControllerCodeMenu.selected. Below 1000 the text is cleared. The bands 1000, 2000,
 * 3000, 4000 and 5000, each 1000 wide, show item names from the Shop slots, the four equipped
 * items, player counters, the five Negai entries, and training costs with their next values. Start
 * must run first to cache the controller, which it finds by the name MenuController. Every value
 * is rebuilt from the static SystemDataList and SystemContentsList tables before the band checks,
 * so each table index must be valid whatever page is shown. At 6000 and above the text keeps
 * whatever it last held.
 */
using UnityEngine;
using UnityEngine.UI;

	public class BigTextL : MonoBehaviour {
		private GameObject MenuController;
		/// <summary>
		/// Cached once in Start. Update reads its selected value each frame to pick the page.
		/// </summary>
		private ControllerCodeMenu ControllerCodeMenu;

		/// <summary>
		/// Padded names for the four equipment rows: two Buddy slots, Gate and Weapon. A field
		/// keeps its previous value in any frame where its index is nonzero but not marked owned in
		/// the matching Get table.
		/// </summary>
		private string soubiwaku1;
		private string soubiwaku2;
		private string soubiwaku3;
		private string soubiwaku4;
		private string soubiguide1;
		private string soubiguide2;
		private string soubiguide3;
		private string soubiguide4;

		/// <summary>
		/// Needs a scene object named MenuController that carries ControllerCodeMenu; otherwise the
		/// GetComponent call has nothing to work on.
		/// </summary>
		void Start () {
			MenuController = GameObject.Find("MenuController");
			ControllerCodeMenu= MenuController.GetComponent<ControllerCodeMenu>();
		}
		void Update () {
			// Clearing happens first, and no later band can match below 1000, so the text stays
			// empty for the whole frame.
			if(ControllerCodeMenu.selected < 1000){
				GetComponent<Text>().text=string.Empty;
			}

			// These lookups run on every page, not only the 1000 band, so Shop[0], [1], [5], [6],
			// [7] and [8] must always index inside their lists.
			string petShop1 = SystemContentsList.BuddyList[SystemDataList.Shop[0]];
			string petShop2 = SystemContentsList.BuddyList[SystemDataList.Shop[1]];
			string gateShop1 = SystemContentsList.GateList[SystemDataList.Shop[5]];
			string gateShop2 = SystemContentsList.GateList[SystemDataList.Shop[6]];
			string weaponShop1 = SystemContentsList.WeaponList[SystemDataList.Shop[7]];
			string weaponShop2 = SystemContentsList.WeaponList[SystemDataList.Shop[8]];

			if (ControllerCodeMenu.selected >=1000 && ControllerCodeMenu.selected <2000) {
				// Three blank lines come first, then one name per row, each indented by the same
				// run of spaces so the names form a column.
				GetComponent<Text> ().text = "\n\n\n                                             " + petShop1 + "\n                                             " + petShop2+ "\n                                             " +gateShop1+ "\n                                             " +gateShop2 + "\n                                             " + weaponShop1 + "\n                                             " + weaponShop2;
			}



			// A Buddy row shows the item name only when its index is nonzero and BuddyGet holds 1
			// for it. Index 0 shows the fixed text 使わない with an empty guide.
			if(SystemDataList.BuddyGet[SystemDataList.Buddy1] == 1 && SystemDataList.Buddy1 != 0) {
				// PadRight(28) left-aligns the name in a 28-character field; a longer name is kept
				// whole, not cut.
				soubiwaku1=SystemContentsList.BuddyList[SystemDataList.Buddy1].PadRight(28,' ');
				soubiguide1=SystemContentsList.BuddyGuide[SystemDataList.Buddy1];
			}else if(SystemDataList.Buddy1 == 0) {
				soubiwaku1="使わない";
				soubiguide1=string.Empty;
			}

			if(SystemDataList.BuddyGet[SystemDataList.Buddy2] == 1 && SystemDataList.Buddy2 != 0) {
				soubiwaku2=SystemContentsList.BuddyList[SystemDataList.Buddy2].PadRight(28,' ');
				soubiguide2=SystemContentsList.BuddyGuide[SystemDataList.Buddy2];
			}else if(SystemDataList.Buddy2 == 0) {
				soubiwaku2="使わない";
				soubiguide2=string.Empty;
			}



			// Gate and Weapon follow the same rule with GateGet and WeaponGet.
			if(SystemDataList.GateGet[SystemDataList.Gate] == 1 && SystemDataList.Gate != 0) {
				soubiwaku3=SystemContentsList.GateList[SystemDataList.Gate].PadRight(28,' ');
				soubiguide3=SystemContentsList.GateGuide[SystemDataList.Gate];
			}else if(SystemDataList.Gate == 0) {
				soubiwaku3="使わない";
				soubiguide3=string.Empty;
			}

			if(SystemDataList.WeaponGet[SystemDataList.Weapon] == 1 && SystemDataList.Weapon != 0) {
				soubiwaku4=SystemContentsList.WeaponList[SystemDataList.Weapon].PadRight(28,' ');
				soubiguide4=SystemContentsList.WeaponGuide[SystemDataList.Weapon];
			}else if(SystemDataList.Weapon == 0) {
				soubiwaku4="使わない";
				soubiguide4=string.Empty;
			}

			if (ControllerCodeMenu.selected >=2000 && ControllerCodeMenu.selected <3000) {
				GetComponent<Text> ().text = "\n\n\n\n\n                  " + soubiwaku1+ "\n                  " + soubiwaku2+ "\n                  "+ soubiwaku3+ "\n                  " + soubiwaku4;
			}

			// Counters are right-aligned with PadLeft so their digits line up. For example, Day 5
			// becomes "  5", while a value with more digits than the width is left as it is.
			string pStr_popular1 = string.Empty+SystemDataList.Popular1;
			pStr_popular1=pStr_popular1.PadLeft(3,' ');
			string pStr_day = string.Empty+SystemDataList.Day;
			pStr_day=pStr_day.PadLeft(3,' ');
			string pStr_story = string.Empty+SystemDataList.Story;
			pStr_story=pStr_story.PadLeft(3,' ');
				
			string pHp = string.Empty+SystemDataList.PlayerHpBase;
			pHp=pHp.PadLeft(4,' ');
			string pAt = string.Empty+SystemDataList.PlayerAttackBase;
			pAt=pAt.PadLeft(4,' ');
			string pCh = string.Empty+SystemDataList.PlayerChargeBase;
			pCh=pCh.PadLeft(4,' ');
			string sppWin = string.Empty+SystemDataList.SppWin;
			sppWin=sppWin.PadLeft(4,' ');
			string spWin = string.Empty+SystemDataList.SpWin;
			spWin=spWin.PadLeft(4,' ');
			string sWin = string.Empty+SystemDataList.SWin;
			sWin=sWin.PadLeft(4,' ');
			// Losses are derived, not stored: the days before today minus all three win counts.
			// For example, Day 10 with wins 2, 3 and 1 gives 9 - 6 = 3, shown as "   3".
			string loss = string.Empty+ (SystemDataList.Day-1 -SystemDataList.SppWin- SystemDataList.SpWin-SystemDataList.SWin);
			loss=loss.PadLeft(4,' ');
			string turns = string.Empty+SystemDataList.TotalTurns;
			turns=turns.PadLeft(4,' ');
			string trains = string.Empty+ SystemDataList.TotalTrains;
			trains=trains.PadLeft(4,' ');
				
			if (ControllerCodeMenu.selected >=3000 && ControllerCodeMenu.selected <4000) {
				// Five blank lines, then four rows: day, story and popularity on the left, the
				// three win counts in the middle, and HP, attack and charge on the right. The last
				// row holds turns, losses and trains.
				GetComponent<Text> ().text = "\n\n\n\n\n                          " + pStr_day + "日                        " + sppWin + "回                          " + pHp + "\n                          " + pStr_story + "話                        " + spWin + "回                          " + pAt + "\n                          " + pStr_popular1 + "％                        " + sWin + "回                        " + pCh + "％"+ "\n                           " + turns+ "                        " + loss+ "回                        " + trains+ "回"+ "\n                                                                                       " + "\n                                                                                       ";
			}
				
			// Each Negai index picks one entry from its own list; like the shop names, these are
			// looked up on every page.
			string negai1 = SystemContentsList.Negai1List [SystemDataList.Negai1];
			string negai2 = SystemContentsList.Negai2List [SystemDataList.Negai2];
			string negai3 = SystemContentsList.Negai3List [SystemDataList.Negai3];
			string negai4 = SystemContentsList.Negai4List [SystemDataList.Negai4];
			string negai5 = SystemContentsList.Negai5List [SystemDataList.Negai5];

			if (ControllerCodeMenu.selected >=4000 && ControllerCodeMenu.selected <5000) {
				GetComponent<Text> ().text = "\n\n\n\n     " + negai1 + "\n     " + negai2 + "\n     " + negai3 + "\n     " + negai4 + "\n     " + negai5;

			}

			// The cost column uses PadRight, so the current value is left-aligned: an HP of 80
			// becomes "80  ".
			string pHp_cost = string.Empty+SystemDataList.PlayerHpBase;
			pHp_cost=pHp_cost.PadRight(4,' ');
			string pAt_cost = string.Empty+SystemDataList.PlayerAttackBase;
			pAt_cost=pAt_cost.PadRight(4,' ');
			string pCh_cost = string.Empty+SystemDataList.PlayerChargeBase;
			pCh_cost=pCh_cost.PadRight(4,' ');
			string pPo_cost = string.Empty+SystemDataList.Popular1+"％";
			pPo_cost=pPo_cost.PadRight(4,' ');



			string pHp_up = string.Empty;
			// The next HP value is the current one plus 10 while below
			// SystemDataStart.PlayerHpBase_Max, otherwise MAX!. For example, 120 gives " 130".
			if (SystemDataList.PlayerHpBase < SystemDataStart.PlayerHpBase_Max) {
				pHp_up = string.Empty + (SystemDataList.PlayerHpBase + 10);
				pHp_up = pHp_up.PadLeft (4, ' ');
			} else {
				pHp_up = "MAX!";
			}

			string pAt_up = string.Empty;
			// Attack grows by 1 and charge by 5, each with the same Max check against its
			// SystemDataStart field.
			if (SystemDataList.PlayerAttackBase < SystemDataStart.PlayerAttackBase_Max) {
				pAt_up = string.Empty + (SystemDataList.PlayerAttackBase + 1);
				pAt_up = pAt_up.PadLeft (4, ' ');
			} else {
				pAt_up = "MAX!";
			}

			string pCh_up = string.Empty;
			if (SystemDataList.PlayerChargeBase < SystemDataStart.PlayerChargeBase_Max) {
				pCh_up = string.Empty + (SystemDataList.PlayerChargeBase + 5);
				pCh_up = pCh_up.PadLeft (4, ' ');
			} else {
				pCh_up = "MAX!";
			}

			string pPo_up = string.Empty;
			// Popularity is capped by the literal 100 rather than a SystemDataStart field. For
			// example, 95 gives "100％", which already fills the four-character pad; the MAX! text
			// here carries a leading space.
			if (SystemDataList.Popular1 < 100) {
				pPo_up = string.Empty + (SystemDataList.Popular1 + 5)+"％";
				pPo_up = pPo_up.PadLeft (4, ' ');
			} else {
				pPo_up = " MAX!";
			}


			if (ControllerCodeMenu.selected >=5000 && ControllerCodeMenu.selected <6000) {
				// The first row lists the four actions with their spirit costs, and the second
				// their stat labels. The third pairs each current value with its next value in the
				// same order.
				GetComponent<Text> ().text = "\n\n\n\n\n          素振り  2spirit     瞑想   20spirit     組み手 10spirit     掃除    5spirit\n          HP                  基礎波動量          チャージ率          好感度 \n          " + pHp_cost + "       " + pHp_up + "     " + pAt_cost + "       " + pAt_up + "     " + pCh_cost + "       " + pCh_up +"     " + pPo_cost + "     " + pPo_up+ "\n";
			}
		}
	}
