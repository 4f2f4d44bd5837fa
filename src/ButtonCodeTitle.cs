/*
 * Drives every clickable sprite on the title screen through one integer,
 * ControllerCodeTitle.selected, whose thousands encode the current screen and whose remainder
 * encodes the hovered item. Below 1000 is the main menu (0 none, 1–3 a hovered button). Clicking
 * button 2 or 3 jumps to 2000 (load slots) or 3000 (credits); there, a remainder of 999 means the
 * back button is hovered and 1–3 means a slot is hovered. Update shows or hides each button from
 * this value, the mouse handlers change it, and a click on a filled slot copies that save into
 * SystemDataList before requesting the menu scene.
 */
using UnityEngine;

public class ButtonCodeTitle : MonoBehaviour
{
    public Sprite image1;
    public Sprite image2;
	
	/// <summary>
	/// Role of this button: 1–3 are the main menu entries, 21–23 the three save slots and 999 the
	/// back button.
	/// </summary>
	public int myid;
    /// <summary>
    /// Set to 1 once a click has started a scene change; OnMouseExit then leaves selected alone so
    /// the hover state is not cleared during the transition.
    /// </summary>
    public int loadstart;
	
	private GameObject TitleController; // コントローラーの格納
	private ControllerCodeTitle ControllerCodeTitle; // コントローラーの取得
	
	private SpriteRenderer SpriteRenderer;
	
	// SE
	public AudioClip[] se;
	private AudioSource AudioSource;
	
	// Use this for initialization
	void Start ()
	{
		TitleController  = GameObject.Find("TitleController");
		ControllerCodeTitle = TitleController.GetComponent<ControllerCodeTitle>();
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
				
		// The starting sprite replaces the Inspector value of image1; image2 is used as the hover
		// sprite.
		image1 = SpriteRenderer.sprite;
		SpriteRenderer.sprite = image1;
		
		// SEの取得とセット
		AudioSource = gameObject.GetComponent<AudioSource>();
		// The SE volume is applied only if the object carries an AudioSource.
		if(AudioSource != null)
		{
			AudioSource.volume = SystemContentsList.SEvolume;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		Vector3 pos = this.transform.position;
		
		// Each rule pairs visibility with depth: a shown button gets full alpha and z -1, a hidden
		// one alpha 0 and z 0. Menu buttons show only below 1000, and the back button only from
		// 1000 up.
		if(myid <= 3 && ControllerCodeTitle.selected >= 1000){
			SpriteRenderer.color = new Color(255,255,255,0);
			pos.z = 0;
		}
		if(myid <= 3 && ControllerCodeTitle.selected < 1000){
			SpriteRenderer.color = new Color(255,255,255,255);
			pos.z = -1;
		}
		if(myid == 999 && ControllerCodeTitle.selected < 1000){
			SpriteRenderer.color = new Color(255,255,255,0);
			pos.z = 0;
		}
		if(myid == 999 && ControllerCodeTitle.selected >= 1000){
			SpriteRenderer.color = new Color(255,255,255,255);
			pos.z = -1;
		}
		
		// Slot buttons show only inside 2000–2999. At 3000 and above neither rule runs, so they
		// keep the hidden state they had on the main menu.
		if(myid >= 21 && myid <= 23 && ControllerCodeTitle.selected < 2000){
			SpriteRenderer.color = new Color(255,255,255,0);
			pos.z = 0;
		}
		if(myid >= 21 && myid <= 23 && ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000){
			SpriteRenderer.color = new Color(255,255,255,255);
			pos.z = -1;
		}
		
		// pos is a copy of the position struct, so the changed z takes effect only when written
		// back here.
		this.transform.position = pos;
	}
    
	void OnMouseEnter ()
    {
        // マウスのカーソルが乗ったときに呼び出されます
        SpriteRenderer.sprite = image2;
		
		// On the main menu the hovered button's id becomes selected directly, e.g. 2 for the
		// continue button.
		if(myid <= 3 && ControllerCodeTitle.selected < 1000){
			ControllerCodeTitle.selected = myid;
			AudioSource.PlayOneShot(se[0]);
		}
		if(myid == 999 && ControllerCodeTitle.selected >= 1000){
			// Keeps the screen digit and sets the remainder to 999: 2000 becomes 2999, and 3000
			// becomes 3999.
			ControllerCodeTitle.selected = (ControllerCodeTitle.selected/1000*1000)+999;
			AudioSource.PlayOneShot(se[0]);
		}
		if(myid >= 21 && myid <= 23 && ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000){
			// Slot 22 on the load screen turns 2000 into 2002; InfoTextCodeTitle and the exit
			// handler read this remainder.
			ControllerCodeTitle.selected = (ControllerCodeTitle.selected/1000*1000)+(myid-20);
			AudioSource.PlayOneShot(se[0]);
		}
    }
 
    void OnMouseExit ()
    {
        // マウスのカーソルが離れたとき、指がオブジェクトから離れたときに呼び出されます
        SpriteRenderer.sprite = image1;
		
		// セーブファイルを選択するキャンセルによって画面に戻る
		if(myid <= 3 && ControllerCodeTitle.selected < 1000 && loadstart == 0){
			// Returns to the plain menu state 0 unless this button has already started a scene
			// change.
			ControllerCodeTitle.selected = 0;
		}
		if(myid == 999 && ControllerCodeTitle.selected >= 1000){
			// Drops the remainder, e.g. 2999 back to 2000.
			ControllerCodeTitle.selected = (ControllerCodeTitle.selected/1000*1000);
		}
		if(myid >= 21 && myid <= 23 && ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000 && loadstart == 0){
			// Subtracts the same slot offset that OnMouseEnter added, e.g. 2002 minus 2 gives
			// 2000.
			ControllerCodeTitle.selected = ControllerCodeTitle.selected-(myid-20);
		}
    }
    
    void OnMouseDown ()
    {
		// セーブデータのロード
		if(myid >= 21 && myid <= 23 && ControllerCodeTitle.selected >= 2000 && ControllerCodeTitle.selected < 3000 &&
		   PlayerPrefs.GetInt("Day"+(myid-20)) != 0){
			// A slot whose Day key reads 0, as an unsaved slot does, is not loaded. Each key is
			// the field name followed by the slot number, so slot 2 reads Day2, or Buddy12 for
			// Buddy1.
			SystemDataList.Day = PlayerPrefs.GetInt("Day"+(myid-20));
			SystemDataList.Story = PlayerPrefs.GetInt("Story"+(myid-20));
			SystemDataList.Money = PlayerPrefs.GetInt("Money"+(myid-20));
			SystemDataList.PlayTime = PlayerPrefs.GetInt("PlayTime"+(myid-20));
			
			// Arrays are read through PlayerPrefsX under the same slot-suffixed naming.
			SystemDataList.Shop = PlayerPrefsX.GetIntArray("Shop"+(myid-20));
			SystemDataList.Buddy1 = PlayerPrefs.GetInt("Buddy1"+(myid-20));
			SystemDataList.Buddy2 = PlayerPrefs.GetInt("Buddy2"+(myid-20));
			SystemDataList.Gate = PlayerPrefs.GetInt("Gate"+(myid-20));
			SystemDataList.Weapon = PlayerPrefs.GetInt("Weapon"+(myid-20));
			SystemDataList.Popular1 = PlayerPrefs.GetInt("Popular1"+(myid-20));
			SystemDataList.Popular2 = PlayerPrefs.GetInt("Popular2"+(myid-20));
			
			SystemDataList.PlayerHpBase = PlayerPrefs.GetInt("PlayerHpBase"+(myid-20));
			SystemDataList.PlayerAttackBase = PlayerPrefs.GetInt("PlayerAttackBase"+(myid-20));
			SystemDataList.PlayerChargeBase = PlayerPrefs.GetInt("PlayerChargeBase"+(myid-20));
			SystemDataList.PlayerSpeedBase = PlayerPrefs.GetInt("PlayerSpeedBase"+(myid-20));
			SystemDataList.PlayerRecoverBase = PlayerPrefs.GetInt("PlayerRecoverBase"+(myid-20));
			
			SystemDataList.Divine1 = PlayerPrefs.GetInt("Divine1"+(myid-20));
			SystemDataList.Divine2 = PlayerPrefs.GetInt("Divine2"+(myid-20));
			SystemDataList.Divine3 = PlayerPrefs.GetInt("Divine3"+(myid-20));
			SystemDataList.Divine4 = PlayerPrefs.GetInt("Divine4"+(myid-20));
			SystemDataList.Divine5 = PlayerPrefs.GetInt("Divine5"+(myid-20));
			SystemDataList.Divine6 = PlayerPrefs.GetInt("Divine6"+(myid-20));
			
			SystemDataList.Negai1 = PlayerPrefs.GetInt("Negai1"+(myid-20));
			SystemDataList.Negai2 = PlayerPrefs.GetInt("Negai2"+(myid-20));
			SystemDataList.Negai3 = PlayerPrefs.GetInt("Negai3"+(myid-20));
			SystemDataList.Negai4 = PlayerPrefs.GetInt("Negai4"+(myid-20));
			SystemDataList.Negai5 = PlayerPrefs.GetInt("Negai5"+(myid-20));
			
			SystemDataList.Negai1end = PlayerPrefs.GetInt("Negai1end"+(myid-20));
			SystemDataList.Negai2end = PlayerPrefs.GetInt("Negai2end"+(myid-20));
			SystemDataList.Negai3end = PlayerPrefs.GetInt("Negai3end"+(myid-20));
			SystemDataList.Negai4end = PlayerPrefs.GetInt("Negai4end"+(myid-20));
			SystemDataList.Negai5end = PlayerPrefs.GetInt("Negai5end"+(myid-20));
			
			SystemDataList.Uwasa1 = PlayerPrefs.GetInt("Uwasa1"+(myid-20));
			SystemDataList.Uwasa2 = PlayerPrefs.GetInt("Uwasa2"+(myid-20));
			SystemDataList.Uwasa3 = PlayerPrefs.GetInt("Uwasa3"+(myid-20));
			SystemDataList.Uwasa4 = PlayerPrefs.GetInt("Uwasa4"+(myid-20));
			SystemDataList.Uwasa5 = PlayerPrefs.GetInt("Uwasa5"+(myid-20));
			SystemDataList.Uwasa6 = PlayerPrefs.GetInt("Uwasa6"+(myid-20));
			SystemDataList.Uwasa7 = PlayerPrefs.GetInt("Uwasa7"+(myid-20));
			
			SystemDataList.TrainLeft = PlayerPrefs.GetInt("TrainLeft"+(myid-20));
			
			SystemDataList.BuddyGet = PlayerPrefsX.GetIntArray("BuddyGet"+(myid-20));
			SystemDataList.GateGet = PlayerPrefsX.GetIntArray("GateGet"+(myid-20));
			SystemDataList.WeaponGet = PlayerPrefsX.GetIntArray("WeaponGet"+(myid-20));
			
			SystemDataList.SppWin = PlayerPrefs.GetInt("SppWin"+(myid-20));
			SystemDataList.SpWin = PlayerPrefs.GetInt("SpWin"+(myid-20));
			SystemDataList.SWin = PlayerPrefs.GetInt("SWin"+(myid-20));
			
			SystemDataList.ShopIsNew = PlayerPrefs.GetInt("ShopIsNew"+(myid-20));
			SystemDataList.EquipIsNew = PlayerPrefs.GetInt("EquipIsNew"+(myid-20));
			SystemDataList.TrainIsNew = PlayerPrefs.GetInt("TrainIsNew"+(myid-20));
			
			SystemDataList.TotalTurns = PlayerPrefs.GetInt("TotalTurns"+(myid-20));
			SystemDataList.TotalTrains = PlayerPrefs.GetInt("TotalTrains"+(myid-20));
			
		AudioSource.PlayOneShot(se[1]);
		// loadstart is set before the scene change so the exit handler stops resetting selected.
		loadstart = 1;
		SCeffect.SC = "menu_1";
		}
		
		// はじめから
		if(myid == 1 && ControllerCodeTitle.selected < 1000){
			AudioSource.PlayOneShot(se[1]);
			loadstart = 1;
			// A new game goes straight to the talk scene without loading anything into
			// SystemDataList.
			SCeffect.SC = "talk_1";
		}
		// つづきから
		if(myid == 2 && ControllerCodeTitle.selected < 1000){
			// Continue and credits open their sub-screen by moving selected to 2000 or 3000, which
			// Update then uses to swap the visible buttons.
			ControllerCodeTitle.selected = myid*1000;
			AudioSource.PlayOneShot(se[1]);
		}
		// クレジット
		if(myid == 3 && ControllerCodeTitle.selected < 1000){
			ControllerCodeTitle.selected = myid*1000;
			AudioSource.PlayOneShot(se[1]);
		}
		
		// タイトルにもどる
		if(myid == 999 && ControllerCodeTitle.selected >= 1000){
			// Back to the main menu state; on the next frame Update hides the back button and the
			// slots again.
			ControllerCodeTitle.selected = 0;
			AudioSource.PlayOneShot(se[1]);
		}
    }
}
