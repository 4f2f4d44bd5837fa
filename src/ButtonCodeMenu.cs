/*
 * Drives one sprite button of a menu whose whole state is one integer,
 * ControllerCodeMenu.selected, shared by every button instance. Values up to 10 mean the top level
 * is showing, with the hovered item's id. A value in a thousands band (1000–1999, 2000–2999, …)
 * means the submenu of top-level item selected/1000 is open, and the low digits mark the hovered
 * entry. Each frame Update shows or hides this button from that integer and story progress, while
 * the mouse handlers write new codes into it, change saved game data or set SCeffect.SC.
 */
using UnityEngine;
public class ButtonCodeMenu : MonoBehaviour {
	/// <summary>
	/// Resting sprite. Start overwrites it with the renderer's initial sprite for every button
	/// except myid 3, and OnMouseExit puts it back.
	/// </summary>
	public Sprite image1;
	/// <summary>
	/// Hover sprite, assigned by OnMouseEnter for every button except myid 3 and 6.
	/// </summary>
	public Sprite image2;
	public Sprite image3;
	/// <summary>
	/// Animation frames. myid 3 cycles indices 0–7, so it needs eight entries. myid 6 alternates 0
	/// and 1 and shows 2 while selected is 6.
	/// </summary>
	public Sprite[] animage;
	/// <summary>
	/// Current frame index into animage, advanced by the timers in Update.
	/// </summary>
	public int number;
	/// <summary>
	/// Per-instance code choosing which branches apply: 1–10 top-level items, 11–19 shop slots,
	/// 21–29 and 201–209 entries of submenu 2, 41–49 submenu 4, 51–59 submenu 5, 61, 71–79 save
	/// slots, 91, and 999 in every submenu.
	/// </summary>
	public int myid;
	private GameObject MenuController;
	private ControllerCodeMenu ControllerCodeMenu;
	private SpriteRenderer SpriteRenderer;
	/// <summary>
	/// Seconds accumulated since the last animation frame change; reset to 0 on each change.
	/// </summary>
	float timeElapsed;
	/// <summary>
	/// se[0] plays on hover, se[1] on accepted clicks, se[2] with purchases and wishes, and se[3]
	/// with training, so a button reaching those branches needs that many clips.
	/// </summary>
	public AudioClip[] se;
	private AudioSource AudioSource;
	/// <summary>
	/// Position captured in Start. Update derives y from it every frame, so offsets never
	/// accumulate.
	/// </summary>
	public Vector3 defpos;
	
	void Start () {
		// Every instance writes the same caps here. The training branch in OnMouseDown compares
		// against them, so they must be set before any click.
		SystemDataStart.PlayerHpBase_Max=240;
		SystemDataStart.PlayerAttackBase_Max=20;
		SystemDataStart.PlayerChargeBase_Max=300;
		
		AudioSource = gameObject.GetComponent<AudioSource> ();
		// The SE volume is applied only when an AudioSource is attached.
		if (AudioSource != null) {
			AudioSource.volume = SystemContentsList.SEvolume;
		}
		
		// Needs a scene object named "MenuController" carrying ControllerCodeMenu, whose selected
		// field is the state shared by all buttons.
		MenuController = GameObject.Find ("MenuController");
		ControllerCodeMenu = MenuController.GetComponent<ControllerCodeMenu> ();
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		// Records the sprite set in the scene as the resting image. For myid 3 it becomes
		// animation frame 0 instead.
		if(myid!=3){
			image1 =SpriteRenderer.sprite;
			SpriteRenderer.sprite = image1;
		}
		if(myid==3){
			animage[0] =SpriteRenderer.sprite;
			SpriteRenderer.sprite = animage[0];
		}
		defpos = transform.position;
	}
	
	/// <summary>
	/// Starts from the current position and runs independent if blocks, then writes the position
	/// back once at the end. Blocks are not exclusive, so a later match overrides the color or z
	/// set by an earlier one. myid 3 falls in the generic top-level block and is then restyled by
	/// its own blocks.
	/// </summary>
	void Update () {
		Vector3 pos = transform.position;

		// Advances one frame every 62.5 ms (16 per second), wrapping 7 to 0 for a half-second
		// loop. The order matters: when number goes from 6 to 7, the timer is reset, so the wrap
		// check cannot fire in the same frame. With number 7 and 0.07 s elapsed, only the second
		// check matches and number returns to 0.
		if (myid==3) {
			timeElapsed += Time.deltaTime;
			if (timeElapsed >= 62.5f/1000 && number!=7) {
				number+=1;
				timeElapsed = 0;
			}
			if (timeElapsed >= 62.5f/1000 && number==7) {
				number=0;
				timeElapsed = 0;
			}
			
			SpriteRenderer.sprite = animage[number];
		}

		// Toggles frames 0 and 1 every 125 ms. Setting 1 resets the timer first, so the same frame
		// cannot switch straight back. The timer keeps running while this button is selected, but
		// frame 2 is shown instead.
		if (myid==6) {
			timeElapsed += Time.deltaTime;
			if (timeElapsed >= 125f/1000 && number!=1) {
				number=1;
				timeElapsed = 0;
			}
			if (timeElapsed >= 125f/1000 && number==1) {
				number=0;
				timeElapsed = 0;
			}
			
			if(ControllerCodeMenu.selected!=6){
				SpriteRenderer.sprite = animage[number];
			}
			
			if(ControllerCodeMenu.selected==6){
				SpriteRenderer.sprite = animage[2];
			}

		}

		// Before story 13, ids up to 2 sit 3 units below defpos. From story 13 on, they and id 5
		// sit 1.5 below. Other ids keep whatever y they already have.
		if (myid <= 2 && SystemDataList.Story < 13) {
			pos.y = defpos.y-3f;
		}

		// && binds tighter than ||, so this reads (myid<=2 && Story>=13) || (myid==5 &&
		// Story>=13).
		if (myid <= 2 && SystemDataList.Story >= 13 || myid == 5 && SystemDataList.Story >= 13)
		{
			pos.y = defpos.y-1.5f;
		}


		
		// Top-level buttons other than 4 and 5 are opaque at z = -1 while selected is below 1000.
		// They turn fully transparent at z = 0 once any submenu band is entered.
		if(myid <= 10 && myid!=4 && myid!=5 && ControllerCodeMenu.selected < 1000){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,1.0f);
			pos.z = -1f;
		}
		
		if(myid <= 10 && myid!=4 && myid!=5 && ControllerCodeMenu.selected >= 1000){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,0f);
			pos.z = 0f;
		}

		// myid 5 shows only from story 13 on and at top level. The else branch hides it in every
		// other case, including submenus.
		if(myid==5 && ControllerCodeMenu.selected < 1000 && SystemDataList.Story>=13){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,1.0f);
			pos.z = -1f;
		}else if(myid==5){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,0f);
			pos.z = 0f;
		}

		// Same pattern as myid 5, but unlocked from story 21.
		if(myid==4 && ControllerCodeMenu.selected < 1000 && SystemDataList.Story>=21){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,1.0f);
			pos.z = -1f;
		}else if(myid==4){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,0f);
			pos.z = 0f;
		}

		// At top level, myid 3 is drawn at half of SystemContentsList.UItransparent unless it is
		// the hovered item, which is drawn opaque. These blocks run after the generic one, so they
		// replace its color. The z of -1 was already set there.
		if(myid==3 && ControllerCodeMenu.selected < 1000 && ControllerCodeMenu.selected!=3){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,SystemContentsList.UItransparent/2);
			pos.z = -1f;
		}
		
		if(myid==3 && ControllerCodeMenu.selected < 1000 && ControllerCodeMenu.selected==3){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,1.0f);
		}
		
		if(myid==3 && ControllerCodeMenu.selected >= 1000){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,0f);
			pos.z = 0f;
		}
		
		// The 999 button works the opposite way to the top-level ones: hidden at top level and
		// shown in every submenu band.
		if(myid==999 && ControllerCodeMenu.selected < 1000){
			SpriteRenderer.color =new Color(255,255,255,0f);
			pos.z = 0f;
		}
		
		if(myid==999 && ControllerCodeMenu.selected >= 1000){
			SpriteRenderer.color =new Color(255,255,255,255);
			pos.z = -1f;
		}
		

		
		// Each submenu group shows at z = -1 only inside its own thousands band and hides at z = 0
		// below that band or above its upper limit. This applies to 11–19 for 1000, both 21–29 and
		// 201–209 for 2000, 41–49 for 4000, 51–59 for 5000, 61 for 6000, 71–79 for 7000 and 91 for
		// 9000.
		if(myid>=11 && myid<=19 && ControllerCodeMenu.selected>=1000 && ControllerCodeMenu.selected<=1999){
			SpriteRenderer.color =new Color(255,255,255,255);
			pos.z = -1f;
		}
		
		if(myid>=11 && myid<=19 && ControllerCodeMenu.selected<1000 || myid>=11 && myid<=19 && ControllerCodeMenu.selected>2000){
			SpriteRenderer.color =new Color(255,255,255,0f);
			pos.z = 0f;
		}
		

		
		if(myid>=21 && myid<=29 && ControllerCodeMenu.selected>=2000 && ControllerCodeMenu.selected<=2999){
			SpriteRenderer.color =new Color(255,255,255,255);
			pos.z = -1f;
		}
		
		if(myid>=21 && myid<=29 && ControllerCodeMenu.selected<2000 || myid>=21 && myid<=29 && ControllerCodeMenu.selected>3000){
			SpriteRenderer.color =new Color(255,255,255,0f);
			pos.z = 0f;
		}
		
		if(myid>=201 && myid<=209 && ControllerCodeMenu.selected>=2000 && ControllerCodeMenu.selected<=2999){
			SpriteRenderer.color =new Color(255,255,255,255);
			pos.z = -1f;
		}
		
		if(myid>=201 && myid<=209 && ControllerCodeMenu.selected<2000 || myid>=201 && myid<=209 && ControllerCodeMenu.selected>3000){
			SpriteRenderer.color =new Color(255,255,255,0f);
			pos.z = 0f;
		}



		
		if(myid>=41 && myid<=49 && ControllerCodeMenu.selected>=4000 && ControllerCodeMenu.selected<=4999){
			SpriteRenderer.color =new Color(255,255,255,255);
			pos.z = -1f;
		}
		
		if(myid>=41 && myid<=49 && ControllerCodeMenu.selected<4000 || myid>=41 && myid<=49 && ControllerCodeMenu.selected>5000){
			SpriteRenderer.color =new Color(255,255,255,0f);
			pos.z = 0f;
		}

		
		
		if(myid>=51 && myid<=59 && ControllerCodeMenu.selected>=5000 && ControllerCodeMenu.selected<=5999){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,1.0f);
			pos.z = -1f;
		}
		
		if(myid>=51 && myid<=59 && ControllerCodeMenu.selected<5000 || myid>=51 && myid<=59 && ControllerCodeMenu.selected>6000){
			SpriteRenderer.color =new Color(1.0f,1.0f,1.0f,0f);
			pos.z = 0f;
		}

		
		if(myid==61 && ControllerCodeMenu.selected>=6000 && ControllerCodeMenu.selected<=6999){
			SpriteRenderer.color =new Color(255,255,255,255);
			pos.z = -1f;
		}
		
		if(myid==61 && ControllerCodeMenu.selected<6000 || myid==61 && ControllerCodeMenu.selected>6999){
			SpriteRenderer.color =new Color(255,255,255,0f);
			pos.z = 0f;
		}
		
		
		if(myid>=71 && myid<=79 && ControllerCodeMenu.selected>=7000 && ControllerCodeMenu.selected<=7999){
			SpriteRenderer.color =new Color(255,255,255,255);
			pos.z = -1f;
		}
		
		if(myid>=71 && myid<=79 && ControllerCodeMenu.selected<7000 || myid>=71 && myid<=79 && ControllerCodeMenu.selected>7999){
			SpriteRenderer.color =new Color(255,255,255,0f);
			pos.z = 0f;
		}
		
		if(myid==91 && ControllerCodeMenu.selected>=9000 && ControllerCodeMenu.selected<=9999){
			SpriteRenderer.color =new Color(255,255,255,255);
			pos.z = -1f;
		}
		
		if(myid==91 && ControllerCodeMenu.selected<9000 || myid==91 && ControllerCodeMenu.selected>9999){
			SpriteRenderer.color =new Color(255,255,255,0f);
			pos.z = 0f;
		}
		// Single write-back of all the y and z changes made above.
		transform.position = pos;
	}
	/// <summary>
	/// Hover handler. Top-level ids take the hover only while selected is 10 or less, so hovering a
	/// top-level item never replaces an open submenu code. Ids 4 and 5 also require the same story
	/// thresholds that make them visible.
	/// </summary>
	void OnMouseEnter() {
		if(myid <= 10 && myid!=4 && myid!=5 && ControllerCodeMenu.selected <= 10){
			ControllerCodeMenu.selected = myid;
			AudioSource.PlayOneShot (se [0]);
		}

		if(myid == 5 && ControllerCodeMenu.selected <= 10 && SystemDataList.Story>=13){
			ControllerCodeMenu.selected = myid;
			AudioSource.PlayOneShot (se [0]);
		}

		if(myid == 4 && ControllerCodeMenu.selected <= 10 && SystemDataList.Story>=21){
			ControllerCodeMenu.selected = myid;
			AudioSource.PlayOneShot (se [0]);
		}

		// Keeps the thousands band and sets the low part to 999. For example, 2003 becomes 2000 +
		// 999 = 2999.
		if(myid==999 && ControllerCodeMenu.selected >= 1000){
			ControllerCodeMenu.selected = (ControllerCodeMenu.selected / 1000)*1000+999;
			AudioSource.PlayOneShot (se [0]);
		}
		
		// Shop slot hover code is 1000 plus the slot number, for example myid 13 gives 1003.
		if(myid>=11 && myid<=19 && ControllerCodeMenu.selected>=1000 && ControllerCodeMenu.selected<=1999){
			ControllerCodeMenu.selected = 1000+(myid-10);
			AudioSource.PlayOneShot (se [0]);
		}
		
		// Unlike the shop, the whole id is added: myid 202 gives 2202, which stays inside the 2000
		// band.
		if(myid>=201 && myid<=204 && ControllerCodeMenu.selected>=2000 && ControllerCodeMenu.selected<=2999){
			ControllerCodeMenu.selected = 2000+myid;
			AudioSource.PlayOneShot (se [0]);
		}
		
		// Training hover code is 5000 plus the entry number, for example myid 52 gives 5002.
		if(myid>=51 && myid<=59 && ControllerCodeMenu.selected>=5000 && ControllerCodeMenu.selected<=5999){
			ControllerCodeMenu.selected = 5000+(myid-50);
			AudioSource.PlayOneShot (se [0]);
		}
		
		// Adds the slot number 1–3 to the current band from 7000 up. For example, 7000 becomes
		// 7002 for myid 72. OnMouseExit later subtracts the same amount.
		if(myid>=71 && myid<=73 && ControllerCodeMenu.selected >= 7000){
			ControllerCodeMenu.selected = (ControllerCodeMenu.selected /1000)*1000+(myid-70);
			AudioSource.PlayOneShot (se [0]);
		}

		// These groups only play the hover sound. They write no hover code, so selected keeps its
		// value.
		if(myid>=21 && myid<=29 && ControllerCodeMenu.selected>=2000 && ControllerCodeMenu.selected<=2999){
			AudioSource.PlayOneShot (se [0]);
		}
		
		if(myid>=41 && myid<=49 && ControllerCodeMenu.selected>=4000 && ControllerCodeMenu.selected<=4999){
			AudioSource.PlayOneShot (se [0]);
		}
		
		if(myid==61 && ControllerCodeMenu.selected>=6000 && ControllerCodeMenu.selected<=6999){
			AudioSource.PlayOneShot (se [0]);
		}
		
		if(myid==91 && ControllerCodeMenu.selected>=9000){
			AudioSource.PlayOneShot (se [0]);
		}
		
		// The hover sprite is swapped even when the button is currently transparent.
		if(myid!=3 && myid!=6){
			SpriteRenderer.sprite =image2;
		}

	}
	
	/// <summary>
	/// Undoes the hover codes written by OnMouseEnter under the same guards, returning to the
	/// band's base value or to 0 at top level.
	/// </summary>
	void OnMouseExit() {
		if(myid <= 10 && myid!=4 && myid!=5 && ControllerCodeMenu.selected <= 10){
			ControllerCodeMenu.selected = 0;
		}

		if(myid == 5 && ControllerCodeMenu.selected <= 10 && SystemDataList.Story>=13){
			ControllerCodeMenu.selected = 0;
		}

		if(myid == 4 && ControllerCodeMenu.selected <= 10 && SystemDataList.Story>=21){
			ControllerCodeMenu.selected = 0;
		}

		// Drops the low part and keeps the band: 2999 becomes 2000.
		if(myid==999 && ControllerCodeMenu.selected >= 1000){
			ControllerCodeMenu.selected = (ControllerCodeMenu.selected / 1000)*1000;
		}
		
		if(myid>=11 && myid<=19 && ControllerCodeMenu.selected>=1000 && ControllerCodeMenu.selected<=1999){
			ControllerCodeMenu.selected = 1000;
		}
		
		if(myid>=201 && myid<=204 && ControllerCodeMenu.selected>=2000 && ControllerCodeMenu.selected<=2999){
			ControllerCodeMenu.selected = 2000;
		}
		
		
		if(myid>=51 && myid<=59 && ControllerCodeMenu.selected>=5000 && ControllerCodeMenu.selected<=5999){
			ControllerCodeMenu.selected = 5000;
		}
		
		// Subtracts rather than resets, which relies on the matching OnMouseEnter having added
		// myid-70. For example, 7002 - 2 gives 7000.
		if(myid>=71 && myid<=73 && ControllerCodeMenu.selected>=7000){
			ControllerCodeMenu.selected = ControllerCodeMenu.selected-(myid-70);
		}
		
		// For myid 6 this is short-lived, because Update reassigns that button's sprite every
		// frame.
		if(myid!=3){
			SpriteRenderer.sprite =image1;
		}
	}
	
	/// <summary>
	/// Click handler. Its branches are checked in order and are not exclusive, so one click can
	/// trigger several. Clicking top-level item 1 sets selected to 1000, and the check further down
	/// then sees 1000 and clears ShopIsNew in the same click.
	/// </summary>
	void OnMouseDown() {
		// Writes the current game state to save slot myid-70, which is 1–3. Each key is the field
		// name followed by the slot digit, so Money in slot 2 is "Money2" and Buddy1 in slot 1 is
		// "Buddy11". Loading code must build keys the same way. PlayerPrefs.Save then writes the
		// stored values to disk.
		if(myid>=71 && myid<=73 && ControllerCodeMenu.selected >= 7000 && ControllerCodeMenu.selected <= 7999){
			PlayerPrefs.SetInt("Day"+(myid-70), SystemDataList.Day);
			PlayerPrefs.SetInt("Story"+(myid-70), SystemDataList.Story);
			PlayerPrefs.SetInt("Money"+(myid-70), SystemDataList.Money);
			PlayerPrefs.SetInt("PlayTime"+(myid-70), SystemDataList.PlayTime);
			PlayerPrefsX.SetIntArray("Shop"+(myid-70), SystemDataList.Shop);
			PlayerPrefs.SetInt("Buddy1"+(myid-70), SystemDataList.Buddy1);
			PlayerPrefs.SetInt("Buddy2"+(myid-70), SystemDataList.Buddy2);
			PlayerPrefs.SetInt("Gate"+(myid-70), SystemDataList.Gate);
			PlayerPrefs.SetInt("Weapon"+(myid-70), SystemDataList.Weapon);
			PlayerPrefs.SetInt("Popular1"+(myid-70), SystemDataList.Popular1);
			PlayerPrefs.SetInt("Popular2"+(myid-70), SystemDataList.Popular2);
			PlayerPrefs.SetInt("PlayerHpBase"+(myid-70), SystemDataList.PlayerHpBase);
			PlayerPrefs.SetInt("PlayerAttackBase"+(myid-70), SystemDataList.PlayerAttackBase);
			PlayerPrefs.SetInt("PlayerChargeBase"+(myid-70), SystemDataList.PlayerChargeBase);
			PlayerPrefs.SetInt("PlayerSpeedBase"+(myid-70), SystemDataList.PlayerSpeedBase);
			PlayerPrefs.SetInt("PlayerRecoverBase"+(myid-70), SystemDataList.PlayerRecoverBase);

			PlayerPrefs.SetInt("Divine1"+(myid-70), SystemDataList.Divine1);
			PlayerPrefs.SetInt("Divine2"+(myid-70), SystemDataList.Divine2);
			PlayerPrefs.SetInt("Divine3"+(myid-70), SystemDataList.Divine3);
			PlayerPrefs.SetInt("Divine4"+(myid-70), SystemDataList.Divine4);
			PlayerPrefs.SetInt("Divine5"+(myid-70), SystemDataList.Divine5);
			PlayerPrefs.SetInt("Divine6"+(myid-70), SystemDataList.Divine6);
			PlayerPrefs.SetInt("Negai1"+(myid-70), SystemDataList.Negai1);
			PlayerPrefs.SetInt("Negai2"+(myid-70), SystemDataList.Negai2);
			PlayerPrefs.SetInt("Negai3"+(myid-70), SystemDataList.Negai3);
			PlayerPrefs.SetInt("Negai4"+(myid-70), SystemDataList.Negai4);
			PlayerPrefs.SetInt("Negai5"+(myid-70), SystemDataList.Negai5);
			PlayerPrefs.SetInt("Negai1end"+(myid-70), SystemDataList.Negai1end);
			PlayerPrefs.SetInt("Negai2end"+(myid-70), SystemDataList.Negai2end);
			PlayerPrefs.SetInt("Negai3end"+(myid-70), SystemDataList.Negai3end);
			PlayerPrefs.SetInt("Negai4end"+(myid-70), SystemDataList.Negai4end);
			PlayerPrefs.SetInt("Negai5end"+(myid-70), SystemDataList.Negai5end);

			PlayerPrefs.SetInt("Uwasa1"+(myid-70), SystemDataList.Uwasa1);
			PlayerPrefs.SetInt("Uwasa2"+(myid-70), SystemDataList.Uwasa2);
			PlayerPrefs.SetInt("Uwasa3"+(myid-70), SystemDataList.Uwasa3);
			PlayerPrefs.SetInt("Uwasa4"+(myid-70), SystemDataList.Uwasa4);
			PlayerPrefs.SetInt("Uwasa5"+(myid-70), SystemDataList.Uwasa5);
			PlayerPrefs.SetInt("Uwasa6"+(myid-70), SystemDataList.Uwasa6);
			PlayerPrefs.SetInt("Uwasa7"+(myid-70), SystemDataList.Uwasa7);
			PlayerPrefs.SetInt("TrainLeft"+(myid-70), SystemDataList.TrainLeft);

			PlayerPrefsX.SetIntArray("BuddyGet"+(myid-70), SystemDataList.BuddyGet);
			PlayerPrefsX.SetIntArray("GateGet"+(myid-70), SystemDataList.GateGet);
			PlayerPrefsX.SetIntArray("WeaponGet"+(myid-70), SystemDataList.WeaponGet);
			PlayerPrefs.SetInt("SppWin"+(myid-70), SystemDataList.SppWin);
			PlayerPrefs.SetInt("SpWin"+(myid-70), SystemDataList.SpWin);
			PlayerPrefs.SetInt("SWin"+(myid-70), SystemDataList.SWin);
			PlayerPrefs.SetInt("ShopIsNew"+(myid-70), SystemDataList.ShopIsNew);
			PlayerPrefs.SetInt("EquipIsNew"+(myid-70), SystemDataList.EquipIsNew);
			PlayerPrefs.SetInt("TrainIsNew"+(myid-70), SystemDataList.TrainIsNew);
			PlayerPrefs.SetInt("TotalTurns"+(myid-70), SystemDataList.TotalTurns);
			PlayerPrefs.SetInt("TotalTrains"+(myid-70), SystemDataList.TotalTrains);

			PlayerPrefs.Save();
			
			Debug.Log ("completed");
			AudioSource.PlayOneShot (se [1]);
		}
		
		// Opening a submenu sets selected to the band base myid*1000, for example 3 gives 3000.
		// This happens only at top level, and ids 4 and 5 need the same story thresholds as in
		// Update.
		if(myid <= 10 && myid!=4 && myid!=5 && ControllerCodeMenu.selected < 1000){
			ControllerCodeMenu.selected = myid*1000;
			AudioSource.PlayOneShot (se [1]);
		}

		if(myid == 5 && ControllerCodeMenu.selected < 1000 && SystemDataList.Story>=13){
			ControllerCodeMenu.selected = myid*1000;
			AudioSource.PlayOneShot (se [1]);
		}

		if(myid == 4 && ControllerCodeMenu.selected < 1000 && SystemDataList.Story>=21){
			ControllerCodeMenu.selected = myid*1000;
			AudioSource.PlayOneShot (se [1]);
		}

		// These run after the opening step above, so they fire on the same click that opens
		// submenus 1, 2 and 5.
		if(myid == 1 && ControllerCodeMenu.selected == 1000){
			SystemDataList.ShopIsNew = 0;
		}
		
		if(myid == 2 && ControllerCodeMenu.selected == 2000){
			SystemDataList.EquipIsNew = 0;
		}

		if(myid == 5 && ControllerCodeMenu.selected == 5000){
			SystemDataList.TrainIsNew = 2;
		}

		
		// Closes any submenu back to top level only when the chosen Buddy1, Buddy2, Gate and
		// Weapon indices are all marked owned. Otherwise the click is ignored silently.
		if(myid==999 && ControllerCodeMenu.selected >= 1000){
			if(SystemDataList.BuddyGet[SystemDataList.Buddy1] == 1 && SystemDataList.BuddyGet[SystemDataList.Buddy2] == 1 && SystemDataList.GateGet[SystemDataList.Gate] == 1 && SystemDataList.WeaponGet[SystemDataList.Weapon] == 1){
				ControllerCodeMenu.selected = 0;
				AudioSource.PlayOneShot (se [1]);
			}
		}
		
		// Slot index is myid-11 (0–8). Slots 11–15 hold buddies, 16–17 gates and 18–19 weapons,
		// and Shop holds an item id with 0 meaning empty. A purchase marks the item owned and
		// zeroes the slot so it cannot be bought twice. For example, with Shop[5]=3,
		// GatePrice[3]=500 and Money 800, clicking 16 leaves Money at 300 and sets GateGet[3] to
		// 1.
		if(myid>=11 && myid<=15 && ControllerCodeMenu.selected>=1000 && ControllerCodeMenu.selected<=1999 && SystemDataList.Shop[myid-11]!=0 && SystemDataList.Money >= SystemContentsList.BuddyPrice[SystemDataList.Shop[myid-11]]){
			SystemDataList.Money -= SystemContentsList.BuddyPrice[SystemDataList.Shop[myid-11]];
			SystemDataList.BuddyGet[SystemDataList.Shop[myid-11]]=1;
			SystemDataList.Shop[myid-11]=0;
			SystemDataList.EquipIsNew =1;
			AudioSource.PlayOneShot (se [1]);
			AudioSource.PlayOneShot (se [2]);
		}
		
		if(myid>=16 && myid<=17 && ControllerCodeMenu.selected>=1000 && ControllerCodeMenu.selected<=1999 && SystemDataList.Shop[myid-11]!=0 && SystemDataList.Money >= SystemContentsList.GatePrice[SystemDataList.Shop[myid-11]]){
			SystemDataList.Money -= SystemContentsList.GatePrice[SystemDataList.Shop[myid-11]];
			SystemDataList.GateGet[SystemDataList.Shop[myid-11]]=1;
			SystemDataList.Shop[myid-11]=0;
			SystemDataList.EquipIsNew =1;
			AudioSource.PlayOneShot (se [1]);
			AudioSource.PlayOneShot (se [2]);
		}
		
		if(myid>=18 && myid<=19 && ControllerCodeMenu.selected>=1000 && ControllerCodeMenu.selected<=1999 && SystemDataList.Shop[myid-11]!=0 && SystemDataList.Money >= SystemContentsList.WeaponPrice[SystemDataList.Shop[myid-11]]){
			SystemDataList.Money -= SystemContentsList.WeaponPrice[SystemDataList.Shop[myid-11]];
			SystemDataList.WeaponGet[SystemDataList.Shop[myid-11]]=1;
			SystemDataList.Shop[myid-11]=0;
			SystemDataList.EquipIsNew =1;
			AudioSource.PlayOneShot (se [1]);
			AudioSource.PlayOneShot (se [2]);
		}

		
		// Wishes 41–45 each read their current wish id from Negai1–Negai5, where 0 means none. The
		// six costs in row [id, 0..5] are checked against Divine1–Divine6 before anything is
		// subtracted, so a short resource leaves every total unchanged. On success the wish is
		// cleared and its completion count grows by one.
		if(myid==41 && ControllerCodeMenu.selected>=4000 && ControllerCodeMenu.selected<=4999 && SystemDataList.Negai1!=0 && SystemDataList.Divine1 >= SystemContentsList.Negai1Price[SystemDataList.Negai1,0] && SystemDataList.Divine2 >= SystemContentsList.Negai1Price[SystemDataList.Negai1,1] && SystemDataList.Divine3 >= SystemContentsList.Negai1Price[SystemDataList.Negai1,2] && SystemDataList.Divine4 >= SystemContentsList.Negai1Price[SystemDataList.Negai1,3] && SystemDataList.Divine5 >= SystemContentsList.Negai1Price[SystemDataList.Negai1,4] && SystemDataList.Divine6 >= SystemContentsList.Negai1Price[SystemDataList.Negai1,5]){
			SystemDataList.Divine1 -= SystemContentsList.Negai1Price[SystemDataList.Negai1,0];
			SystemDataList.Divine2 -= SystemContentsList.Negai1Price[SystemDataList.Negai1,1];
			SystemDataList.Divine3 -= SystemContentsList.Negai1Price[SystemDataList.Negai1,2];
			SystemDataList.Divine4 -= SystemContentsList.Negai1Price[SystemDataList.Negai1,3];
			SystemDataList.Divine5 -= SystemContentsList.Negai1Price[SystemDataList.Negai1,4];
			SystemDataList.Divine6 -= SystemContentsList.Negai1Price[SystemDataList.Negai1,5];
			SystemDataList.Negai1 = 0;
			SystemDataList.Negai1end+=1;
			AudioSource.PlayOneShot (se [1]);
			AudioSource.PlayOneShot (se [2]);
		}
		
		if(myid==42 && ControllerCodeMenu.selected>=4000 && ControllerCodeMenu.selected<=4999 && SystemDataList.Negai2!=0 && SystemDataList.Divine1 >= SystemContentsList.Negai2Price[SystemDataList.Negai2,0] && SystemDataList.Divine2 >= SystemContentsList.Negai2Price[SystemDataList.Negai2,1] && SystemDataList.Divine3 >= SystemContentsList.Negai2Price[SystemDataList.Negai2,2] && SystemDataList.Divine4 >= SystemContentsList.Negai2Price[SystemDataList.Negai2,3] && SystemDataList.Divine5 >= SystemContentsList.Negai2Price[SystemDataList.Negai2,4] && SystemDataList.Divine6 >= SystemContentsList.Negai2Price[SystemDataList.Negai2,5]){
			SystemDataList.Divine1 -= SystemContentsList.Negai2Price[SystemDataList.Negai2,0];
			SystemDataList.Divine2 -= SystemContentsList.Negai2Price[SystemDataList.Negai2,1];
			SystemDataList.Divine3 -= SystemContentsList.Negai2Price[SystemDataList.Negai2,2];
			SystemDataList.Divine4 -= SystemContentsList.Negai2Price[SystemDataList.Negai2,3];
			SystemDataList.Divine5 -= SystemContentsList.Negai2Price[SystemDataList.Negai2,4];
			SystemDataList.Divine6 -= SystemContentsList.Negai2Price[SystemDataList.Negai2,5];
			SystemDataList.Negai2 = 0;
			SystemDataList.Negai2end+=1;
			AudioSource.PlayOneShot (se [1]);
			AudioSource.PlayOneShot (se [2]);
		}
		
		if(myid==43 && ControllerCodeMenu.selected>=4000 && ControllerCodeMenu.selected<=4999 && SystemDataList.Negai3!=0 && SystemDataList.Divine1 >= SystemContentsList.Negai3Price[SystemDataList.Negai3,0] && SystemDataList.Divine2 >= SystemContentsList.Negai3Price[SystemDataList.Negai3,1] && SystemDataList.Divine3 >= SystemContentsList.Negai3Price[SystemDataList.Negai3,2] && SystemDataList.Divine4 >= SystemContentsList.Negai3Price[SystemDataList.Negai3,3] && SystemDataList.Divine5 >= SystemContentsList.Negai3Price[SystemDataList.Negai3,4] && SystemDataList.Divine6 >= SystemContentsList.Negai3Price[SystemDataList.Negai3,5]){
			SystemDataList.Divine1 -= SystemContentsList.Negai3Price[SystemDataList.Negai3,0];
			SystemDataList.Divine2 -= SystemContentsList.Negai3Price[SystemDataList.Negai3,1];
			SystemDataList.Divine3 -= SystemContentsList.Negai3Price[SystemDataList.Negai3,2];
			SystemDataList.Divine4 -= SystemContentsList.Negai3Price[SystemDataList.Negai3,3];
			SystemDataList.Divine5 -= SystemContentsList.Negai3Price[SystemDataList.Negai3,4];
			SystemDataList.Divine6 -= SystemContentsList.Negai3Price[SystemDataList.Negai3,5];
			SystemDataList.Negai3 = 0;
			SystemDataList.Negai3end+=1;
			AudioSource.PlayOneShot (se [1]);
			AudioSource.PlayOneShot (se [2]);
		}
		
		if(myid==44 && ControllerCodeMenu.selected>=4000 && ControllerCodeMenu.selected<=4999 && SystemDataList.Negai4!=0 && SystemDataList.Divine1 >= SystemContentsList.Negai4Price[SystemDataList.Negai4,0] && SystemDataList.Divine2 >= SystemContentsList.Negai4Price[SystemDataList.Negai4,1] && SystemDataList.Divine3 >= SystemContentsList.Negai4Price[SystemDataList.Negai4,2] && SystemDataList.Divine4 >= SystemContentsList.Negai4Price[SystemDataList.Negai4,3] && SystemDataList.Divine5 >= SystemContentsList.Negai4Price[SystemDataList.Negai4,4] && SystemDataList.Divine6 >= SystemContentsList.Negai4Price[SystemDataList.Negai4,5]){
			SystemDataList.Divine1 -= SystemContentsList.Negai4Price[SystemDataList.Negai4,0];
			SystemDataList.Divine2 -= SystemContentsList.Negai4Price[SystemDataList.Negai4,1];
			SystemDataList.Divine3 -= SystemContentsList.Negai4Price[SystemDataList.Negai4,2];
			SystemDataList.Divine4 -= SystemContentsList.Negai4Price[SystemDataList.Negai4,3];
			SystemDataList.Divine5 -= SystemContentsList.Negai4Price[SystemDataList.Negai4,4];
			SystemDataList.Divine6 -= SystemContentsList.Negai4Price[SystemDataList.Negai4,5];
			SystemDataList.Negai4 = 0;
			SystemDataList.Negai4end+=1;
			AudioSource.PlayOneShot (se [1]);
			AudioSource.PlayOneShot (se [2]);
		}
		
		if(myid==45 && ControllerCodeMenu.selected>=4000 && ControllerCodeMenu.selected<=4999 && SystemDataList.Negai5!=0 && SystemDataList.Divine1 >= SystemContentsList.Negai5Price[SystemDataList.Negai5,0] && SystemDataList.Divine2 >= SystemContentsList.Negai5Price[SystemDataList.Negai5,1] && SystemDataList.Divine3 >= SystemContentsList.Negai5Price[SystemDataList.Negai5,2] && SystemDataList.Divine4 >= SystemContentsList.Negai5Price[SystemDataList.Negai5,3] && SystemDataList.Divine5 >= SystemContentsList.Negai5Price[SystemDataList.Negai5,4] && SystemDataList.Divine6 >= SystemContentsList.Negai5Price[SystemDataList.Negai5,5]){
			SystemDataList.Divine1 -= SystemContentsList.Negai5Price[SystemDataList.Negai5,0];
			SystemDataList.Divine2 -= SystemContentsList.Negai5Price[SystemDataList.Negai5,1];
			SystemDataList.Divine3 -= SystemContentsList.Negai5Price[SystemDataList.Negai5,2];
			SystemDataList.Divine4 -= SystemContentsList.Negai5Price[SystemDataList.Negai5,3];
			SystemDataList.Divine5 -= SystemContentsList.Negai5Price[SystemDataList.Negai5,4];
			SystemDataList.Divine6 -= SystemContentsList.Negai5Price[SystemDataList.Negai5,5];
			SystemDataList.Negai5 = 0;
			SystemDataList.Negai5end+=1;
			AudioSource.PlayOneShot (se [1]);
			AudioSource.PlayOneShot (se [2]);
		}
		
		// Equipment cycling: 21/22 step Buddy1 down or up, 23/24 do the same for Buddy2, 25/26 for
		// Gate and 27/28 for Weapon, skipping entries not marked owned. The click sound plays for
		// any id in 21–29, even those with no branch below.
		if(myid>=21 && myid<=29 && ControllerCodeMenu.selected>=2000 && ControllerCodeMenu.selected<=2999){
			AudioSource.PlayOneShot (se [1]);
			// Stepping down stops only at an owned index, so it needs one at or below the start.
			// From 0 it wraps to the last index and searches down. With five buddies where only 0
			// and 2 are owned, 0 goes to 4, then 3, and stops at 2.
			if(myid==21 && SystemDataList.Buddy1>0){
				SystemDataList.Buddy1-=1;
				while(SystemDataList.BuddyGet[SystemDataList.Buddy1] == 0){
					SystemDataList.Buddy1-=1;
				}
			}else if(myid==21 && SystemDataList.Buddy1==0){
				SystemDataList.Buddy1=SystemContentsList.BuddyList.Length-1;
				while(SystemDataList.BuddyGet[SystemDataList.Buddy1] == 0){
					SystemDataList.Buddy1-=1;
				}
			}
			
			// Stepping up stops at the first owned index or the last one. If the last is not owned
			// either, it falls back to 0. With five buddies where only 0 and 2 are owned, 2 goes
			// to 3, then 4, and ends at 0.
			if(myid==22 && SystemDataList.Buddy1<SystemContentsList.BuddyList.Length-1){
				SystemDataList.Buddy1+=1;
				while(SystemDataList.BuddyGet[SystemDataList.Buddy1] == 0 && SystemDataList.Buddy1<SystemContentsList.BuddyList.Length-1){
					SystemDataList.Buddy1+=1;
				}
				if(SystemDataList.BuddyGet[SystemDataList.Buddy1] == 0 && SystemDataList.Buddy1==SystemContentsList.BuddyList.Length-1){
					SystemDataList.Buddy1 = 0;
				}
				
			}else if(myid==22 && SystemDataList.Buddy1==SystemContentsList.BuddyList.Length-1){
				SystemDataList.Buddy1=0;
			}

			if(myid==23 && SystemDataList.Buddy2>0){
				SystemDataList.Buddy2-=1;
				while(SystemDataList.BuddyGet[SystemDataList.Buddy2] == 0){
					SystemDataList.Buddy2-=1;
				}
			}else if(myid==23 && SystemDataList.Buddy2==0){
				SystemDataList.Buddy2=SystemContentsList.BuddyList.Length-1;
				while(SystemDataList.BuddyGet[SystemDataList.Buddy2] == 0){
					SystemDataList.Buddy2-=1;
				}
			}
			
			if(myid==24 && SystemDataList.Buddy2<SystemContentsList.BuddyList.Length-1){
				SystemDataList.Buddy2+=1;
				while(SystemDataList.BuddyGet[SystemDataList.Buddy2] == 0 && SystemDataList.Buddy2<SystemContentsList.BuddyList.Length-1){
					SystemDataList.Buddy2+=1;
				}
				if(SystemDataList.BuddyGet[SystemDataList.Buddy2] == 0 && SystemDataList.Buddy2==SystemContentsList.BuddyList.Length-1){
					SystemDataList.Buddy2 = 0;
				}
				
			}else if(myid==24 && SystemDataList.Buddy2==SystemContentsList.BuddyList.Length-1){
				SystemDataList.Buddy2=0;
			}
			
			if(myid==25 && SystemDataList.Gate>0){
				SystemDataList.Gate-=1;
				while(SystemDataList.GateGet[SystemDataList.Gate] == 0){
					SystemDataList.Gate-=1;
				}
			}else if(myid==25 && SystemDataList.Gate==0){
				SystemDataList.Gate=SystemContentsList.GateList.Length-1;
				while(SystemDataList.GateGet[SystemDataList.Gate] == 0){
					SystemDataList.Gate-=1;
				}
			}
			
			if(myid==26 && SystemDataList.Gate<SystemContentsList.GateList.Length-1){
				SystemDataList.Gate+=1;
				while(SystemDataList.GateGet[SystemDataList.Gate] == 0 && SystemDataList.Gate<SystemContentsList.GateList.Length-1){
					SystemDataList.Gate+=1;
				}
				if(SystemDataList.GateGet[SystemDataList.Gate] == 0 && SystemDataList.Gate==SystemContentsList.GateList.Length-1){
					SystemDataList.Gate = 0;
				}
				
			}else if(myid==26 && SystemDataList.Gate==SystemContentsList.GateList.Length-1){
				SystemDataList.Gate=0;
			}
			
			if(myid==27 && SystemDataList.Weapon>0){
				SystemDataList.Weapon-=1;
				while(SystemDataList.WeaponGet[SystemDataList.Weapon] == 0){
					SystemDataList.Weapon-=1;
				}
			}else if(myid==27 && SystemDataList.Weapon==0){
				SystemDataList.Weapon=SystemContentsList.WeaponList.Length-1;
				while(SystemDataList.WeaponGet[SystemDataList.Weapon] == 0){
					SystemDataList.Weapon-=1;
				}
			}
			
			if(myid==28 && SystemDataList.Weapon<SystemContentsList.WeaponList.Length-1){
				SystemDataList.Weapon+=1;
				while(SystemDataList.WeaponGet[SystemDataList.Weapon] == 0 && SystemDataList.Weapon<SystemContentsList.WeaponList.Length-1){
					SystemDataList.Weapon+=1;
				}
				if(SystemDataList.WeaponGet[SystemDataList.Weapon] == 0 && SystemDataList.Weapon==SystemContentsList.WeaponList.Length-1){
					SystemDataList.Weapon = 0;
				}
				
			}else if(myid==28 && SystemDataList.Weapon==SystemContentsList.WeaponList.Length-1){
				SystemDataList.Weapon=0;
			}
		}

		// Training spends TrainLeft points: 2 for +10 HP, 20 for +1 attack, 10 for +5 charge, and
		// 5 for +5 Popular1. The cap is tested before the increment, so a stat lands exactly on
		// its cap only when it starts a whole step below it. For example, HP 230 reaches 240, but
		// HP 235 passes the test and becomes 245. TotalTrains stops counting at 9999.
		if(ControllerCodeMenu.selected>=5000 && ControllerCodeMenu.selected<=5999){
			if(myid==51 && SystemDataList.TrainLeft >= 2 && SystemDataList.PlayerHpBase < SystemDataStart.PlayerHpBase_Max){
				SystemDataList.TrainLeft-=2;
				SystemDataList.PlayerHpBase+=10;
				if(SystemDataList.TotalTrains+1<=9999){SystemDataList.TotalTrains+=1;}
				AudioSource.PlayOneShot (se [1]);
				AudioSource.PlayOneShot (se [3]);
			}
			if(myid==52 && SystemDataList.TrainLeft >= 20 && SystemDataList.PlayerAttackBase < SystemDataStart.PlayerAttackBase_Max){
				SystemDataList.TrainLeft-=20;
				SystemDataList.PlayerAttackBase+=1;
				if(SystemDataList.TotalTrains+1<=9999){SystemDataList.TotalTrains+=1;}
				AudioSource.PlayOneShot (se [1]);
				AudioSource.PlayOneShot (se [3]);
			}
			if(myid==53 && SystemDataList.TrainLeft >= 10 && SystemDataList.PlayerChargeBase < SystemDataStart.PlayerChargeBase_Max){
				SystemDataList.TrainLeft-=10;
				SystemDataList.PlayerChargeBase+=5;
				if(SystemDataList.TotalTrains+1<=9999){SystemDataList.TotalTrains+=1;}
				AudioSource.PlayOneShot (se [1]);
				AudioSource.PlayOneShot (se [3]);
			}
			if(myid==54 && SystemDataList.TrainLeft >= 5 && SystemDataList.Popular1 < 100){
				SystemDataList.TrainLeft-=5;
				SystemDataList.Popular1+=5;
				if(SystemDataList.TotalTrains+1<=9999){SystemDataList.TotalTrains+=1;}
				AudioSource.PlayOneShot (se [1]);
				AudioSource.PlayOneShot (se [3]);
			}
		}

		// Sets SCeffect.SC to a named target. In 6000 the click plays se[1] and sets "battle_1",
		// and in 9000 it sets "title_1". The hover code is not changed here.
		if(myid==61 && ControllerCodeMenu.selected>=6000 && ControllerCodeMenu.selected<=6999){
			AudioSource.PlayOneShot (se [1]);
			SCeffect.SC = "battle_1";
		}

		if(myid==91 && ControllerCodeMenu.selected>=9000 && ControllerCodeMenu.selected<=9999){
			AudioSource.PlayOneShot (se [1]);
			SCeffect.SC = "title_1";
		}
		
		
	}
	
}
