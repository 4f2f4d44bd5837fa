using UnityEngine;



/// <summary>
/// Owns the selected menu code that the info text, badge and background scripts read every frame.
/// </summary>
public class ControllerCodeMenu : MonoBehaviour {

	

	public int selected;
	// Use this for initialization
	void Start () {
		selected=0;
		if(SystemDataList.Story>=13 && SystemDataList.TrainIsNew==0){
			SystemDataList.TrainIsNew=1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log(" selected " + selected + " playtime "+SystemDataList.PlayTime + SystemDataList.TrainIsNew);
	}
}
