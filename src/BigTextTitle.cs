using UnityEngine;
using UnityEngine.UI;

public class BigTextTitle : MonoBehaviour
{
	private GameObject TitleController; // コントローラーの格納
	private ControllerCodeTitle ControllerCodeTitle; // コントローラーの取得

	/// <summary>
	/// Picks which block this instance shows: 1 for the save slots, 2 and 3 for the two credit
	/// texts. Any other value only ever gets the clearing below 1000.
	/// </summary>
	public int myid;

	
	private int day1; // 日数race
	private int story1;
	private int money1;
	private int playTime1; //経過時間
	
	private int day2; // 日数race
	private int story2;
	private int money2;
	private int playTime2; //経過時間
	
	private int day3; // 日数race
	private int story3;
	private int money3;
	private int playTime3; //経過時間
	
	// Use this for initialization
	void Start ()
	{
		// Needs an object named TitleController in the scene; the lookup runs once, so Update
		// relies on it.
		TitleController  = GameObject.Find("TitleController");
		ControllerCodeTitle = TitleController.GetComponent<ControllerCodeTitle>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(ControllerCodeTitle.selected < 1000){
			GetComponent<Text>().text = "";
		}

		
		// All three slots are read every frame whichever screen is shown; a key that was never
		// saved reads as 0.
		day1 = PlayerPrefs.GetInt("Day1");
		story1 = PlayerPrefs.GetInt("Story1");
		money1 = PlayerPrefs.GetInt("Money1");
		playTime1 = PlayerPrefs.GetInt("PlayTime1");
		
		day2 = PlayerPrefs.GetInt("Day2");
		story2 = PlayerPrefs.GetInt("Story2");
		money2 = PlayerPrefs.GetInt("Money2");
		playTime2 = PlayerPrefs.GetInt("PlayTime2");
		
		day3 = PlayerPrefs.GetInt("Day3");
		story3 = PlayerPrefs.GetInt("Story3");
		money3 = PlayerPrefs.GetInt("Money3");
		playTime3 = PlayerPrefs.GetInt("PlayTime3");
			
		// Only day and story are raised to 0; money and play time are shown as stored.
		if(day1 < 0){day1 = 0; }
		if(story1 < 0){story1 = 0; }
		if(day2 < 0){day2 = 0; }
		if(story2 < 0){story2 = 0; }
		if(day3 < 0){day3 = 0; }
		if(story3 < 0){story3 = 0; }
			
		if(ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000 && myid == 1){
			// Play time is printed as HH:MM:SS, reading the value as seconds, with each digit
			// taken by its own division: 3725 gives 0,1 : 0,2 : 0,5, i.e. 01:02:05. The hour part
			// stays two digits only while the value is under 360000.
			GetComponent<Text>().text = "\n\n         第"+day1+"日  第"+story1+"話\n         残金"+money1+"円  "+playTime1/(60*60*10)+(playTime1%(60*60*10))/(60*60)+":"+(playTime1%(60*60))/(60*10)+(playTime1%(60*10))/(60)+":"+(playTime1%(60))/(10)+playTime1%(10)
			+"\n         第"+day2+"日  第"+story2+"話\n         残金"+money2+"円  "+playTime2/(60*60*10)+(playTime2%(60*60*10))/(60*60)+":"+(playTime2%(60*60))/(60*10)+(playTime2%(60*10))/(60)+":"+(playTime2%(60))/(10)+playTime2%(10)
			+"\n         第"+day3+"日  第"+story3+"話\n         残金"+money3+"円  "+playTime3/(60*60*10)+(playTime3%(60*60*10))/(60*60)+":"+(playTime3%(60*60))/(60*10)+(playTime3%(60*10))/(60)+":"+(playTime3%(60))/(10)+playTime3%(10);
		}
		if(ControllerCodeTitle.selected >= 3000 && myid == 2){
			GetComponent<Text>().text = "\n-Game by-\nrenriren(from valneVia)\n-Font by-\nHana Mori\n-Adviser-\nSora Blue / Kite a.k.a. Yuto\nmomo / Takeda / Rinko\n\n";
		}
		if(ControllerCodeTitle.selected >= 3000 && myid == 3){
			GetComponent<Text>().text = "\n\n\n\n\n\n\n\nCopyright (C)2016 valneVia all rights reserved.\n";
		}
	}
}
