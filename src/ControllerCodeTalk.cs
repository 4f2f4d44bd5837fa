using UnityEngine;

/// <summary>
/// Shared talk scene state; back, chara1 and chara2 are sprite indices and c1tran and c2tran are
/// visibility modes for the two characters.
/// </summary>
public class ControllerCodeTalk : MonoBehaviour
{
 	public int selected;
 	public int line;
 	public int calced;
 	public int datetest;
 	public int back;
 	public int chara1;
 	public int chara2;
 	public int c1tran;
 	public int c2tran;
	
	// Use this for initialization
	void Start ()
	{
		selected = 0;
		// Talk always starts at line 0.
		line = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// 確認用デバッグ
		Debug.Log(""+selected+" "+line+" "+back+" "+chara1+" "+chara2);
	}
}
