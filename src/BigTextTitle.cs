using UnityEngine;
using UnityEngine.UI;

public class BigTextTitle : MonoBehaviour
{
	private GameObject TitleController; // コントローラーの格納
	private ControllerCodeTitle ControllerCodeTitle; // コントローラーの取得

	public int myid;

	
	private int sv1; // 日数race
	private int sv2;
	private int sv3;
	private int sv4; //経過時間
	
	private int sv5; // 日数race
	private int sv6;
	private int sv7;
	private int sv8; //経過時間
	
	private int sv9; // 日数race
	private int sv10;
	private int sv11;
	private int sv12; //経過時間
	
	// Use this for initialization
	void Start ()
	{
		TitleController  = GameObject.Find("TitleController");
		ControllerCodeTitle = TitleController.GetComponent<ControllerCodeTitle>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Every top-menu state blanks the text, so the boxes only show content on the load or
		// credits pages.
		if(ControllerCodeTitle.selected < 1000){
			GetComponent<Text>().text = "";
		}

		
		sv1 = PlayerPrefs.GetInt("Day1");
		sv2 = PlayerPrefs.GetInt("Story1");
		sv3 = PlayerPrefs.GetInt("Money1");
		sv4 = PlayerPrefs.GetInt("PlayTime1");
		
		sv5 = PlayerPrefs.GetInt("Day2");
		sv6 = PlayerPrefs.GetInt("Story2");
		sv7 = PlayerPrefs.GetInt("Money2");
		sv8 = PlayerPrefs.GetInt("PlayTime2");
		
		sv9 = PlayerPrefs.GetInt("Day3");
		sv10 = PlayerPrefs.GetInt("Story3");
		sv11 = PlayerPrefs.GetInt("Money3");
		sv12 = PlayerPrefs.GetInt("PlayTime3");
			
		// A slot that was never written reads back as 0; negative day or chapter values are also
		// shown as 0.
		if(sv1 < 0){sv1 = 0; }
		if(sv2 < 0){sv2 = 0; }
		if(sv5 < 0){sv5 = 0; }
		if(sv6 < 0){sv6 = 0; }
		if(sv9 < 0){sv9 = 0; }
		if(sv10 < 0){sv10 = 0; }
			
		if(ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000 && myid == 1){
			// PlayTime is split digit by digit into hh:mm:ss, e.g. 3725 gives 01:02:05; hours past
			// 99 spill into a longer first part.
			GetComponent<Text>().text = "\n\n         第"+sv1+"日  第"+sv2+"話\n         残金"+sv3+"円  "+sv4/(60*60*10)+(sv4%(60*60*10))/(60*60)+":"+(sv4%(60*60))/(60*10)+(sv4%(60*10))/(60)+":"+(sv4%(60))/(10)+sv4%(10)
			+"\n         第"+sv5+"日  第"+sv6+"話\n         残金"+sv7+"円  "+sv8/(60*60*10)+(sv8%(60*60*10))/(60*60)+":"+(sv8%(60*60))/(60*10)+(sv8%(60*10))/(60)+":"+(sv8%(60))/(10)+sv8%(10)
			+"\n         第"+sv9+"日  第"+sv10+"話\n         残金"+sv11+"円  "+sv12/(60*60*10)+(sv12%(60*60*10))/(60*60)+":"+(sv12%(60*60))/(60*10)+(sv12%(60*10))/(60)+":"+(sv12%(60))/(10)+sv12%(10);
		}
		if(ControllerCodeTitle.selected >= 3000 && myid == 2){
			GetComponent<Text>().text = "\n-Game by-\nrenriren(from valneVia)\n-Font by-\nHana Mori\n-Adviser-\nSora Blue / Kite a.k.a. Yuto\nmomo / Takeda / Rinko\n\n";
		}
		if(ControllerCodeTitle.selected >= 3000 && myid == 3){
			GetComponent<Text>().text = "\n\n\n\n\n\n\n\nCopyright (C)2016 valneVia all rights reserved.\n";
		}
	}
}
