/*
 * Shows one decimal digit as a sprite, with fontid choosing both the value and the digit place.
 * Start sets the Day and Story digits once, moving or hiding them when the value has one digit.
 * Each Update recomputes digits: Money or TrainLeft in menu_1, chosen by the range of
 * ControllerCodeMenu.selected, and play time elsewhere. It then sets the sprite from number and
 * adjusts alpha so leading zeros stay hidden. Values come from the static SystemDataList and from
 * saved PlayerPrefs, and the menu controller is looked up by name only in menu_1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OriFontController : MonoBehaviour
{
	public int fontid;
	public int number;
	public Sprite[] pictures;
	SpriteRenderer SpriteRenderer;
	GameObject MenuController;
	/// <summary>
	/// Assigned only in menu_1. Update reads it only after the scene-name test, which
	/// short-circuits in other scenes.
	/// </summary>
	ControllerCodeMenu ControllerCodeMenu;
    public Vector3 defpos;
    public Vector3 pos;

	// Use this for initialization
	void Start()
	{
		SpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        // Kept as the placed position so the one-digit shift below is measured from it.
        defpos = this.transform.position;

		if(SceneManager.GetActiveScene().name == "menu_1")
		{
		MenuController = GameObject.Find ("MenuController");
		ControllerCodeMenu = MenuController.GetComponent<ControllerCodeMenu>();
		}

			// The last digits of the id name the place: 10010 is the tens of Day and 10001 its
			// ones, so Day 37 gives 3 and 7.
			if (fontid == 10010)
			{number = SystemDataList.Day % 100 / 10;}
			if (fontid == 10001)
			{number = SystemDataList.Day % 10 / 1;}

			// Story follows the same pattern with ids 20010 and 20001.
			if (fontid == 20010)
			{number = SystemDataList.Story % 100 / 10;}
			if (fontid == 20001)
			{number = SystemDataList.Story % 10 / 1;}
            
            // With a one-digit day the tens sprite is hidden below, and the ones digit moves 0.25
            // to the left to fill the gap.
            if(fontid == 10001 && SystemDataList.Day <= 9)
            {
                pos = defpos;
                pos.x = defpos.x - 0.25f;
                this.transform.position = pos;
            }

            if(fontid == 20001 && SystemDataList.Story <= 9)
            {
                pos = defpos;
                pos.x = defpos.x - 0.25f;
                this.transform.position = pos;
            }

			// The tens digit of a one-digit day is made fully transparent; from 10 up it is
			// opaque.
			if (fontid == 10010 && SystemDataList.Day <= 9)
			{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
			if (fontid == 10010 && SystemDataList.Day >= 10)
			{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
			if (fontid == 20010 && SystemDataList.Story <= 9)
			{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
			if (fontid == 20010 && SystemDataList.Story >= 10)
			{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
		
		// This range covers the six Money and TrainLeft digit ids. They stay hidden until Update
		// sees a matching menu selection.
		if(fontid >= 3000001 && fontid <= 3100000)//メニューの whiteなどを非表示に
		{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
		}
	
	// Update is called once per frame
	void Update ()
	{
		// Selections 1000 to 1999 show Money. Money 4520 gives 0, 0, 4, 5, 2, 0, from id 3100000
		// down to 3000001.
		if (SceneManager.GetActiveScene().name == "menu_1" && ControllerCodeMenu.selected >= 1000 && ControllerCodeMenu.selected <= 1999) {//所持金数字
			if (fontid == 3100000)
			{number = SystemDataList.Money % 1000000 / 100000;}
			if (fontid == 3010000)
			{number = SystemDataList.Money % 100000 / 10000;}
			if (fontid == 3001000)
			{number = SystemDataList.Money % 10000 / 1000;}
			if (fontid == 3000100)
			{number = SystemDataList.Money % 1000 / 100;}
			if (fontid == 3000010)
			{number = SystemDataList.Money % 100 / 10;}
			if (fontid == 3000001)
			{number = SystemDataList.Money % 10 / 1;}
			}
		// Selections 5000 to 5999 show TrainLeft with the same place ids.
		if (SceneManager.GetActiveScene().name == "menu_1" && ControllerCodeMenu.selected >= 5000 && ControllerCodeMenu.selected <= 5999) {//残り残弾数数数字
			if (fontid == 3100000)
			{number = SystemDataList.TrainLeft % 1000000 / 100000;}
			if (fontid == 3010000)
			{number = SystemDataList.TrainLeft % 100000 / 10000;}
			if (fontid == 3001000)
			{number = SystemDataList.TrainLeft % 10000 / 1000;}
			if (fontid == 3000100)
			{number = SystemDataList.TrainLeft % 1000 / 100;}
			if (fontid == 3000010)
			{number = SystemDataList.TrainLeft % 100 / 10;}
			if (fontid == 3000001)
			{number = SystemDataList.TrainLeft % 10 / 1;}
			}
        // The three saved play times are summed as seconds and split into tens of hours, hours,
        // tens of minutes, minutes, tens of seconds and seconds. For example, 3725 s gives 0, 1,
        // 0, 2, 0, 5.
        if (SceneManager.GetActiveScene().name == "title_1"){//総操縦時間数字
			if (fontid == 4100000)
			{number = (PlayerPrefs.GetInt("PlayTime1")+PlayerPrefs.GetInt("PlayTime2")+PlayerPrefs.GetInt("PlayTime3")) % 360000 / 36000;}
			if (fontid == 4010000)
			{number = (PlayerPrefs.GetInt("PlayTime1")+PlayerPrefs.GetInt("PlayTime2")+PlayerPrefs.GetInt("PlayTime3")) % 36000 / 3600;}
			if (fontid == 4001000)
			{number = (PlayerPrefs.GetInt("PlayTime1")+PlayerPrefs.GetInt("PlayTime2")+PlayerPrefs.GetInt("PlayTime3")) % 3600 / 600;}
			if (fontid == 4000100)
			{number = (PlayerPrefs.GetInt("PlayTime1")+PlayerPrefs.GetInt("PlayTime2")+PlayerPrefs.GetInt("PlayTime3")) % 600 / 60;}
			if (fontid == 4000010)
			{number = (PlayerPrefs.GetInt("PlayTime1")+PlayerPrefs.GetInt("PlayTime2")+PlayerPrefs.GetInt("PlayTime3")) % 60 / 10;}
			if (fontid == 4000001)
			{number = (PlayerPrefs.GetInt("PlayTime1")+PlayerPrefs.GetInt("PlayTime2")+PlayerPrefs.GetInt("PlayTime3")) % 10 / 1;}
			}
		else
			{
			// Elsewhere the current session's PlayTime is shown in the same format. 36000 s is 10
			// h; like the other places, the tens of hours are taken mod 10, so 100 h shows as 00.
			if (fontid == 4100000)
			{number = SystemDataList.PlayTime % 360000 / 36000;}
			if (fontid == 4010000)
			{number = SystemDataList.PlayTime % 36000 / 3600;}
			if (fontid == 4001000)
			{number = SystemDataList.PlayTime % 3600 / 600;}
			if (fontid == 4000100)
			{number = SystemDataList.PlayTime % 600 / 60;}
			if (fontid == 4000010)
			{number = SystemDataList.PlayTime % 60 / 10;}
			if (fontid == 4000001)
			{number = SystemDataList.PlayTime % 10 / 1;}
			}

        // Ids 41 and 42 always show digit 0.
        if (fontid == 41)//バクチ用
        {number = 0;}

        if (fontid == 42)//バクチ用
        {number = 0;}

        // For the Day and Story digits, a 1 uses pictures[10] instead of pictures[1]. Every other
        // case indexes pictures by number, so pictures needs 11 entries for those ids and 10 for
        // the rest.
        if (fontid == 10001 && number == 1)
        {SpriteRenderer.sprite = pictures[10];}
        else if (fontid == 10010 && number == 1)
        {SpriteRenderer.sprite = pictures[10];}
        else if (fontid == 20001 && number == 1)
        {SpriteRenderer.sprite = pictures[10];}
        else if (fontid == 20010 && number == 1)
        {SpriteRenderer.sprite = pictures[10];}
        else
        {SpriteRenderer.sprite = pictures[number];}

		// Each Money digit is hidden while Money has too few digits to reach that place, and the
		// ones digit is always shown. So 4520 shows only its lower four places, and 0 shows as a
		// single 0.
		if (SceneManager.GetActiveScene().name == "menu_1" && ControllerCodeMenu.selected >= 1000 && ControllerCodeMenu.selected <= 1999) {
			if (fontid == 3100000 && SystemDataList.Money <= 99999)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
			if (fontid == 3100000 && SystemDataList.Money >= 100000)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
			if (fontid == 3010000 && SystemDataList.Money <= 9999)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
			if (fontid == 3010000 && SystemDataList.Money >= 10000)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
			if (fontid == 3001000 && SystemDataList.Money <= 999)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
			if (fontid == 3001000 && SystemDataList.Money >= 1000)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
			if (fontid == 3000100 && SystemDataList.Money <= 99)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
			if (fontid == 3000100 && SystemDataList.Money >= 100)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
			if (fontid == 3000010 && SystemDataList.Money <= 9)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
			if (fontid == 3000010 && SystemDataList.Money >= 10)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
			if (fontid == 3000001)
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
			}

			else
			{
				// TrainLeft uses the same hiding rule. With any other selection in menu_1, all six
				// of these digit ids are hidden again. The alpha of the Day and Story digits is
				// set only in Start.
				if (SceneManager.GetActiveScene().name == "menu_1" && ControllerCodeMenu.selected >= 5000 && ControllerCodeMenu.selected <= 5999) {
				if (fontid == 3100000 && SystemDataList.TrainLeft <= 99999)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
				if (fontid == 3100000 && SystemDataList.TrainLeft >= 100000)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
				if (fontid == 3010000 && SystemDataList.TrainLeft <= 9999)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
				if (fontid == 3010000 && SystemDataList.TrainLeft >= 10000)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
				if (fontid == 3001000 && SystemDataList.TrainLeft <= 999)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
				if (fontid == 3001000 && SystemDataList.TrainLeft >= 1000)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
				if (fontid == 3000100 && SystemDataList.TrainLeft <= 99)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
				if (fontid == 3000100 && SystemDataList.TrainLeft >= 100)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
				if (fontid == 3000010 && SystemDataList.TrainLeft <= 9)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}
				if (fontid == 3000010 && SystemDataList.TrainLeft >= 10)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
				if (fontid == 3000001)
					{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);}
				}
				else{if(SceneManager.GetActiveScene().name == "menu_1" && fontid >= 3000001 && fontid <= 3100000)//メニューの whiteなどを非表示に
				{SpriteRenderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);}}
			}
	}
}
