/*
 * Types a news string into the attached Text, one more character each time
 * SystemContentsList.textwait seconds pass. The source depends on scene and story: OtherNews[0] in
 * result_1 at story 21, NewsListBattle[Story] in battle_1, and NewsListMenu[Story] everywhere
 * else. One wait after the whole string is shown, calced becomes 1. That freezes the timer and
 * leaves the finished text in place.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NewsController : MonoBehaviour
{
	public float timeElapsed;
	public int charanow;
	public int calced;

	// Use this for initialization
	void Start ()
	{
		this.GetComponent<Text> ().color = new Color(127f / 255f, 127f / 255f, 127f / 255f, 255f);
		// Starts blank so the first reveal step shows a single character.
		GetComponent<Text> ().text = string.Empty;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Once calced is 1, no branch below can run, because each one also requires calced == 0.
		if (calced == 0) {
			timeElapsed += Time.deltaTime;
		}
		if (SceneManager.GetActiveScene ().name == "result_1" && SystemDataList.Story == 21 && timeElapsed >= SystemContentsList.textwait && calced == 0 && charanow < SystemContentsList.OtherNews [0].Length) {
			charanow++;
			// For "ABC" the text goes "A", "AB", "ABC" over three waits. The fourth wait falls to
			// the next branch, which ends the reveal.
			GetComponent<Text> ().text = SystemContentsList.OtherNews [0].Substring (0, charanow);
			timeElapsed = 0.0f;
		} else if (SceneManager.GetActiveScene ().name == "result_1" && SystemDataList.Story == 21 && timeElapsed >= SystemContentsList.textwait && calced == 0 && charanow == SystemContentsList.OtherNews [0].Length) {
			timeElapsed = 0.0f;
			calced = 1;
			charanow = 0;
		} else if (SceneManager.GetActiveScene ().name != "battle_1" && timeElapsed >= SystemContentsList.textwait && calced == 0 && charanow < SystemContentsList.NewsListMenu [SystemDataList.Story].Length) {
			charanow++;
			GetComponent<Text> ().text = SystemContentsList.NewsListMenu [SystemDataList.Story].Substring (0, charanow);
			timeElapsed = 0.0f;
		} else if (SceneManager.GetActiveScene ().name != "battle_1" && timeElapsed >= SystemContentsList.textwait && calced == 0 && charanow == SystemContentsList.NewsListMenu [SystemDataList.Story].Length) {
			timeElapsed = 0.0f;
			calced = 1;
			charanow = 0;
		} else if (SceneManager.GetActiveScene ().name == "battle_1" && timeElapsed >= SystemContentsList.textwait && calced == 0 && charanow < SystemContentsList.NewsListBattle [SystemDataList.Story].Length) {
			charanow++;
			GetComponent<Text> ().text = SystemContentsList.NewsListBattle [SystemDataList.Story].Substring (0, charanow);
			timeElapsed = 0.0f;
		} else if (SceneManager.GetActiveScene ().name == "battle_1" && timeElapsed >= SystemContentsList.textwait && calced == 0 && charanow == SystemContentsList.NewsListBattle [SystemDataList.Story].Length) {
			timeElapsed = 0.0f;
			calced = 1;
			charanow = 0;
		}
	}
}
