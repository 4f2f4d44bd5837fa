/*
 * Plays the first clip of musics at half the BGM volume, then lowers it to a tenth while the menu
 * controller's selected value is 1000 or more and raises it back below that.
 */
using UnityEngine;

public class AudioControllerMenu : MonoBehaviour {

	GameObject MenuController;
	ControllerCodeMenu ControllerCodeMenu;
	public AudioClip[] musics;
	AudioSource AudioSource;

	/// <summary>
	/// 0 means the normal volume is applied and 1 the lowered one; Update compares against it so
	/// the volume is written only when the state changes.
	/// </summary>
	int playingNow = 0;

	// Use this for initialization
	void Start () {
		MenuController = GameObject.Find("MenuController");
		ControllerCodeMenu = MenuController.GetComponent<ControllerCodeMenu>();
		AudioSource = gameObject.GetComponent<AudioSource>();
		AudioSource.clip = musics[0];
		AudioSource.volume = SystemContentsList.BGMvolume * 0.5f;
		AudioSource.pitch = 1f;
		
		AudioSource.Play();
		playingNow = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(ControllerCodeMenu.selected >= 1000 && playingNow != 1){
			AudioSource.volume = SystemContentsList.BGMvolume * 0.1f;
			playingNow = 1;
		}
		else{
			if(ControllerCodeMenu.selected < 1000 && playingNow != 0){
				AudioSource.volume = SystemContentsList.BGMvolume * 0.5f;
				playingNow = 0;
			}
		}
	}
}
