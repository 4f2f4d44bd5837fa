using UnityEngine;

/// <summary>
/// Plays the talk scene's music once when it loads.
/// </summary>
public class AudioControllerTalk : MonoBehaviour
{
	//ここに曲を追加していきます
	public AudioClip[] musics;
		
	private AudioSource AudioSource;
	
	// Use this for initialization
	void Start ()
	{
		AudioSource = gameObject.GetComponent<AudioSource>();
		AudioSource.volume = SystemContentsList.BGMvolume;
		
		// Chapter 21 gets the second track; every other chapter uses the first.
		if(SystemDataList.Story != 21){AudioSource.clip = musics[0];}
		if(SystemDataList.Story == 21){AudioSource.clip = musics[1];}
		
		AudioSource.Play();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
