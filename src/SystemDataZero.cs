using UnityEngine;

public class SystemDataZero : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// SystemDataStart rebuilds the state on its next Awake, not here.
		SystemDataList.Day = 0;		//値をゼロ(=ゲーム開始時のみ)にする
	}

}
