/*
 * Types out the current talk line, SystemContentsList.Talk[Story][line], one character every
 * textwait seconds and carries out script commands. It shares state with the ControllerCodeTalk
 * found on the object named TalkController. That controller's calced flag gates every step: while
 * it is 0 this script advances, and after a line is fully shown it sets calced to 1 and waits
 * until the flag is 0 again. Lines containing "<" are treated as commands, which either set
 * controller fields and move to the next line or assign a key to SCeffect.SC.
 */
using UnityEngine;
using UnityEngine.UI;

public class TalkTextCode : MonoBehaviour
{

	private GameObject TalkController;
	private ControllerCodeTalk ControllerCodeTalk;

	public float timeElapsed = 0;
	public int charanow = 0;
	
	void Start () {
		TalkController = GameObject.Find ("TalkController");
		ControllerCodeTalk = TalkController.GetComponent<ControllerCodeTalk> ();
		GetComponent<Text>().text = string.Empty;
	}
	
	void Update () {
		// The timer runs only while calced is 0, so a finished line builds up no elapsed time.
		if(ControllerCodeTalk.calced == 0){
			timeElapsed += Time.deltaTime;
		}
		// Each tick reveals one more character. For example, textwait 0.05 with a 20-character
		// line takes about one second. A line with any "<" is never typed out.
		if (timeElapsed >= SystemContentsList.textwait &&ControllerCodeTalk.calced == 0&&SystemContentsList.Talk[SystemDataList.Story][ControllerCodeTalk.line].IndexOf ("<") == -1 && charanow < SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].Length) {
			charanow += 1;
			this.GetComponent<Text>().text = SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].Substring (0, charanow);
			timeElapsed = 0f;
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].IndexOf ("<") == -1 && charanow == SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].Length){
			timeElapsed = 0f;
			ControllerCodeTalk.calced = 1;
			charanow = 0;
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].IndexOf ("<b>") != -1){
			// Substring(3) drops the three-character tag, so "<b>5" sets back to 5. The tag must
			// start the line, and int.Parse throws if the rest is not a number.
			ControllerCodeTalk.back = int.Parse(SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].Substring (3));
			timeElapsed = 0f;
			charanow = 0;
			ControllerCodeTalk.line += 1;
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].IndexOf ("<c1>") != -1){
			// The four-character tags are parsed the same way, with Substring(4).
			ControllerCodeTalk.chara1 = int.Parse (SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].Substring (4));
			timeElapsed = 0f;
			charanow = 0;
			ControllerCodeTalk.line += 1;
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].IndexOf ("<t1>") != -1){
			ControllerCodeTalk.c1tran = int.Parse (SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].Substring (4));
			timeElapsed = 0f;
			charanow = 0;
			ControllerCodeTalk.line += 1;
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].IndexOf ("<c2>") != -1){
			ControllerCodeTalk.chara2 = int.Parse (SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].Substring (4));
			timeElapsed = 0f;
			charanow = 0;
			ControllerCodeTalk.line += 1;
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].IndexOf ("<t2>") != -1){
			ControllerCodeTalk.c2tran = int.Parse (SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line].Substring (4));
			timeElapsed = 0f;
			charanow = 0;
			ControllerCodeTalk.line += 1;
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line] == "<tobattle>"){
			SCeffect.SC = "battle_1";
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line] == "<tomenu>"){
			SCeffect.SC = "menu_1";
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line] == "<toresult>"){
			SCeffect.SC = "result_1";
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line] == "<totitle>"){
			SCeffect.SC = "title_1";
		} else if(timeElapsed >= SystemContentsList.textwait && ControllerCodeTalk.calced == 0 && SystemContentsList.Talk [SystemDataList.Story][ControllerCodeTalk.line] == "<tofin>"){
			if(SystemDataList.Popular1 == 100){
				ControllerCodeTalk.line += 1;
			}else if(SystemDataList.Popular1 < 100){
				ControllerCodeTalk.line = 138;
			}
			ControllerCodeTalk.calced = 0;
		}
	}
}
