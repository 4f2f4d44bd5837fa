/*
 * Builds the text of a result screen once, at start, from the shared static state in
 * SystemDataList and the per-episode table SystemContentsList.EnemyGet. Start picks one case: the
 * two endings of episode 21, chosen by whether Popular1 is exactly 100, or one of the outcome
 * codes 1 to 4 held in WinorLose. It fills the string slots in n with right-aligned figures. It
 * then joins them into one Text string using fixed runs of spaces and newlines, so the columns
 * line up only against a layout built for them. The win and loss figures preview the changes that
 * ButtonCodeResult applies when its id 1 button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class BigTextLResult : MonoBehaviour {

	/// <summary>
	/// Heading label placed above the figures; it is chosen by the outcome branch.
	/// </summary>
	public string word;
	/// <summary>
	/// Column 1 of the current episode's EnemyGet row; it is read only for episodes other than 21.
	/// </summary>
	public int nball;
	/// <summary>
	/// Seven slots are needed by the episode 21 layout; the outcome layouts fill and print only the
	/// first four.
	/// </summary>
	public string[] n = new string[7];
	public string[] nb = new string[6];

	void Start () {
		if (SystemDataList.Story != 21) {
			nball = SystemContentsList.EnemyGet [SystemDataList.Story, 1];
		}
		// Episode 21 splits on Popular1: below 100 takes this branch, and exactly 100 takes the
		// next one, which shows the same figures under a different label.
		if(SystemDataList.Story == 21 && SystemDataList.Popular1 != 100){
			word = "OKエンド";
			n[0] = ("" + SystemDataList.SppWin).PadLeft (6,' ')+"回";
			n[1] = ("" + SystemDataList.SpWin).PadLeft (6,' ')+"回";
			n[2] = ("" + SystemDataList.SWin).PadLeft (6,' ')+"回";
			// Days played minus the three rated-win counters. For example, Day 30 with SppWin 5,
			// SpWin 8 and SWin 10 gives 30-1-23 = 6, and PadLeft(6) turns "6" into five spaces
			// followed by 6.
			n[3] = ("" + (SystemDataList.Day-1-SystemDataList.SppWin-SystemDataList.SpWin-SystemDataList.SWin)).PadLeft (6,' ')+"回";
			n[4] = ("" + SystemDataList.Popular1).PadLeft (6,' ')+"％";
			n[5] = ("" + SystemDataList.TotalTurns).PadLeft (6,' ');
			n[6] = ("" + SystemDataList.TotalTrains).PadLeft (6,' ')+"回";
		}else if(SystemDataList.Story == 21 && SystemDataList.Popular1 == 100){
			word = "超OKエンド";
			n[0] = ("" + SystemDataList.SppWin).PadLeft (6,' ')+"回";
			n[1] = ("" + SystemDataList.SpWin).PadLeft (6,' ')+"回";
			n[2] = ("" + SystemDataList.SWin).PadLeft (6,' ')+"回";
			n[3] = ("" + (SystemDataList.Day-1-SystemDataList.SppWin-SystemDataList.SpWin-SystemDataList.SWin)).PadLeft (6,' ')+"回";
			n[4] = ("" + SystemDataList.Popular1).PadLeft (6,' ')+"％";
			n[5] = ("" + SystemDataList.TotalTurns).PadLeft (6,' ');
			n[6] = ("" + SystemDataList.TotalTrains).PadLeft (6,' ')+"回";
		}else if(SystemDataList.WinorLose == 1){
			word = "勝利";
			n[0] = ("" + SystemDataList.Popular1).PadLeft (3,' ')+"％";
			if (SystemDataList.Gate != 4 && SystemDataList.WinLevel != 1 && SystemDataList.Popular1+SystemContentsList.EnemyGet[SystemDataList.Story,0] <= 100){
				n[1] = ("" + (SystemDataList.Popular1 + SystemContentsList.EnemyGet[SystemDataList.Story,0])).PadLeft (3,' ')+"％";
			}else if (SystemDataList.Gate == 4 && SystemDataList.WinLevel != 1 && SystemDataList.Popular1+SystemContentsList.EnemyGet[SystemDataList.Story,0]*2 <= 100){
				n[1] = ("" + (SystemDataList.Popular1 + SystemContentsList.EnemyGet[SystemDataList.Story,0]*2)).PadLeft (3,' ')+"％";
			}else if (SystemDataList.Gate != 4 && SystemDataList.WinLevel == 1 && SystemDataList.Popular1+SystemContentsList.EnemyGet[SystemDataList.Story,0]*2 <= 100 ){
				n[1] = ("" + (SystemDataList.Popular1 + SystemContentsList.EnemyGet[SystemDataList.Story,0]*2)).PadLeft (3,' ')+"％";
			}else if (SystemDataList.Gate == 4 && SystemDataList.WinLevel == 1 && SystemDataList.Popular1+SystemContentsList.EnemyGet[SystemDataList.Story,0]*4 <= 100){
				n[1] = ("" + (SystemDataList.Popular1 + SystemContentsList.EnemyGet[SystemDataList.Story,0]*4)).PadLeft (3,' ')+"％";
			}else if (SystemDataList.Gate != 4 && SystemDataList.WinLevel != 1 && SystemDataList.Popular1+SystemContentsList.EnemyGet[SystemDataList.Story,0] > 100){
				n[1] = "100％";
			}else if (SystemDataList.Gate == 4 && SystemDataList.WinLevel != 1 && SystemDataList.Popular1+SystemContentsList.EnemyGet[SystemDataList.Story,0]*2 > 100){
				n[1] = "100％";
			}else if (SystemDataList.Gate != 4 && SystemDataList.WinLevel == 1 && SystemDataList.Popular1+SystemContentsList.EnemyGet[SystemDataList.Story,0]*2 > 100 ){
				n[1] = "100％";
			}else if (SystemDataList.Gate == 4 && SystemDataList.WinLevel == 1 && SystemDataList.Popular1+SystemContentsList.EnemyGet[SystemDataList.Story,0]*4 > 100){
				n[1] = "100％";
			}
			// The money preview is column 2 plus five per point of the current Popular1, not the
			// raised value, matching the order used in the click handler. It is shown without the
			// 9999 cap that the handler applies.
			n[2] = ("" + (SystemContentsList.EnemyGet[SystemDataList.Story,2]+SystemDataList.Popular1*5)).PadLeft (6,' ');
			n[3] = ("" + SystemContentsList.EnemyGet[SystemDataList.Story,3]).PadLeft (6,' ');
		}else if(SystemDataList.WinorLose == 2){
			word = "敗北";
			n[0] = ("" + SystemDataList.Popular1).PadLeft (3,' ')+"％";
			
			if(SystemDataList.Popular1 - SystemContentsList.EnemyGet[SystemDataList.Story,0]>=0){
				n[1] = ("" + (SystemDataList.Popular1 - SystemContentsList.EnemyGet[SystemDataList.Story,0])).PadLeft (3,' ')+"％";
			}else if(SystemDataList.Popular1 - SystemContentsList.EnemyGet[SystemDataList.Story,0]<0){
				n[1] = ("" + 0).PadLeft (3,' ')+"％";
			}
			n[2] = ("" + (SystemContentsList.EnemyGet[SystemDataList.Story,2]/2+SystemDataList.Popular1*5)).PadLeft (6,' ');
			n[3] = ("" + SystemContentsList.EnemyGet[SystemDataList.Story,3]).PadLeft (6,' ');
		}else if(SystemDataList.WinorLose == 3){
			word = "降参";
			n[0] = ("" + SystemDataList.Popular1).PadLeft (3,' ')+"％";
			if(SystemDataList.Popular1 - SystemContentsList.EnemyGet[SystemDataList.Story,0]>=0){
				n[1] = ("" + SystemDataList.Popular1).PadLeft (3,' ')+"％";
			}else if(SystemDataList.Popular1 - SystemContentsList.EnemyGet[SystemDataList.Story,0]<0){
				n[1] = ("" + SystemDataList.Popular1).PadLeft (3,' ')+"％";
			}
			n[2] = ("" + (SystemContentsList.EnemyGet[SystemDataList.Story,2]/2+SystemDataList.Popular1*5)).PadLeft (6,' ');
			n[3] = ("" + SystemContentsList.EnemyGet[SystemDataList.Story,3]).PadLeft (6,' ');
		}else if(SystemDataList.WinorLose == 4){
			word = "時間切れ";
			n[0] = ("" + SystemDataList.Popular1).PadLeft (3,' ')+"％";
			if(SystemDataList.Popular1 - SystemContentsList.EnemyGet[SystemDataList.Story,0]>=0){
				n[1] = ("" + (SystemDataList.Popular1 - SystemContentsList.EnemyGet[SystemDataList.Story,0])).PadLeft (3,' ')+"％";
			}else if(SystemDataList.Popular1 - SystemContentsList.EnemyGet[SystemDataList.Story,0]<0){
				n[1] = ("" + 0).PadLeft (3,' ')+"％";
			}
			n[2] = ("" + (SystemContentsList.EnemyGet[SystemDataList.Story,2]/2+SystemDataList.Popular1*5)).PadLeft (6,' ');
			n[3] = ("" + SystemContentsList.EnemyGet[SystemDataList.Story,3]).PadLeft (6,' ');
		}
		// The outcome layout puts the old and new popularity on one row and the two reward figures
		// on their own rows. The episode 21 layout gives each of the seven figures its own row.
		if (SystemDataList.Story != 21) {
			this.GetComponent<Text> ().text = "\n\n\n\n                    " + word + "\n                                                      " + n [0] + "               " + n [1] + "\n                                                                         " + n [2] + "\n                                                                         " + n [3];
		} else {
			this.GetComponent<Text> ().text = "\n\n                    " + word + "\n                                                   " + n [0] + "\n                                                   " + n [1] + "\n                                                   " + n [2] + "\n                                                   " + n [3] + "\n                                                                       " + n [4] + "\n                                                                         " + n [5] + "\n                                                                       " + n [6] + "\n";
		}
	}
	/// <summary>
	/// Writes Popular1 to the Unity console every frame; no state changes.
	/// </summary>
	void Update () {
		Debug.Log (SystemDataList.Popular1);
	}
}
