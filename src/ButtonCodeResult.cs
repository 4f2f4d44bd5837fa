/*
 * Drives two clickable sprites on the result screen, told apart by myid. The id 1 button applies
 * the outcome to the shared SystemDataList state and moves on; the id 2 button opens a tweet
 * composer with a message describing the outcome. Hovering swaps between image1 and image2 and
 * plays se[0], and a click plays se[1]. In episodes 8 and 16 the id 2 button is made fully
 * transparent and ignores the mouse, and the id 1 button is moved to x = 0. Leaving the screen is
 * done by assigning a key string to SCeffect.SC.
 */
using UnityEngine;

public class ButtonCodeResult : MonoBehaviour {
	public Sprite image1;
	public Sprite image2;
	/// <summary>
	/// 1 is the button that applies results and 2 is the share button; other values get no
	/// behavior.
	/// </summary>
	public int myid;
	SpriteRenderer SpriteRenderer ;
	public AudioClip[] se;
	AudioSource AudioSource;

	void Start () {	
		// image1 is overwritten with the sprite already on the renderer, so only image2 needs to
		// be set in the inspector.
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		image1 = SpriteRenderer.sprite;
		SpriteRenderer.sprite = image1;
		
		AudioSource = gameObject.GetComponent<AudioSource>();
		// The null check covers only the volume step; the mouse handlers call PlayOneShot
		// unguarded, so buttons 1 and 2 need an AudioSource and at least two clips in se.
		if(AudioSource != null){
			AudioSource.volume = SystemContentsList.SEvolume;
		}
		
		// && binds tighter than ||, so this reads (myid 1 and Story 8) or (myid 1 and Story 16).
		if (myid == 1 && SystemDataList.Story == 8 || myid == 1 && SystemDataList.Story == 16) {
			var pos = transform.position;
			pos.x = 0;
			transform.position = pos;
		}
		if (myid == 2 && SystemDataList.Story == 8 || myid == 2 && SystemDataList.Story == 16) {
			SpriteRenderer.color = new Color (1f, 1f, 1f, 0);
		}
		
	}
	
	void Update () {
	
	}
	
	void OnMouseEnter (){
		if(myid == 1){
		SpriteRenderer.sprite = image2;
		AudioSource.PlayOneShot(se[0]);
		}
		if(myid == 2 && SystemDataList.Story != 8 && SystemDataList.Story != 16){
		SpriteRenderer.sprite = image2;
		AudioSource.PlayOneShot(se[0]);
		}
	}	
	
	void OnMouseExit (){
		if(myid == 1){
		SpriteRenderer.sprite = image1;
		}
		if(myid == 2 && SystemDataList.Story != 8 && SystemDataList.Story != 16){
		SpriteRenderer.sprite = image1;
		}
	}
	
	void OnMouseDown() {

		if (myid == 1) {
			AudioSource.PlayOneShot(se[1]);
		}
		if (myid == 2 && SystemDataList.Story != 8 && SystemDataList.Story != 16) {
			AudioSource.PlayOneShot(se[1]);
		}

		if (myid == 1) {
			
			// Each unlock fills a pair of empty shop slots (both 0) with two item ids and flags
			// ShopIsNew, but only when the earlier pair of BuddyGet or GateGet entries is owned
			// and the next pair is not. The first two checks share slots 0 and 1, so once the
			// first fills them the second cannot fire on the same click.
			if(SystemDataList.Shop[0] == 0 && SystemDataList.Shop[1] == 0 && SystemDataList.BuddyGet[1] == 1 && SystemDataList.BuddyGet[2] == 1 && SystemDataList.BuddyGet[3] == 0 && SystemDataList.BuddyGet[4] == 0){
				SystemDataList.Shop[0] = 3;
				SystemDataList.Shop[1] = 4;
				SystemDataList.ShopIsNew = 1;
			}
			if(SystemDataList.Shop[0] == 0 && SystemDataList.Shop[1] == 0 && SystemDataList.BuddyGet[3] == 1 && SystemDataList.BuddyGet[4] == 1 && SystemDataList.BuddyGet[5] == 0 && SystemDataList.BuddyGet[6] == 0){
				SystemDataList.Shop[0] = 5;
				SystemDataList.Shop[1] = 6;
				SystemDataList.ShopIsNew = 1;
			}
			if(SystemDataList.Shop[5] == 0 && SystemDataList.Shop[6] == 0 && SystemDataList.GateGet[1] == 1 && SystemDataList.GateGet[2] == 1 && SystemDataList.GateGet[3] == 0 && SystemDataList.GateGet[4] == 0){
				SystemDataList.Shop[5] = 3;
				SystemDataList.Shop[6] = 4;
				SystemDataList.ShopIsNew = 1;
			}

			// Day stops at 99: at 98 it becomes 99, and later clicks leave it there.
			if(SystemDataList.Day <= 98){
				SystemDataList.Day ++;
			}
			// Episode 21 returns to the title without applying any rewards.
			if(SystemDataList.Story == 21){
				SCeffect.SC = "title_1";
			}else if (SystemDataList.WinorLose == 1 || SystemDataList.Story == 8 || SystemDataList.Story == 16){
				// Money is capped at 9999. For example, Money 9900 with column 2 at 80 and
				// Popular1 at 10 gives 9900+80+50 = 10030, so Money becomes 9999. This step must
				// run before the popularity change below, because it uses the old Popular1.
				if(SystemDataList.Money + SystemContentsList.EnemyGet[SystemDataList.Story,2] + SystemDataList.Popular1*5 <= 9999){
					SystemDataList.Money += SystemContentsList.EnemyGet[SystemDataList.Story,2] + SystemDataList.Popular1*5;
				}else if (SystemDataList.Money + SystemContentsList.EnemyGet[SystemDataList.Story,2] + SystemDataList.Popular1*5 > 9999){
					SystemDataList.Money = 9999;
				}
				// Multiplier of 1, 2 or 4 from Gate 4 and WinLevel 1, the same rule the result
				// text previews; Popular1 is then clamped to 100.
				if (SystemDataList.Gate != 4 && SystemDataList.WinLevel != 1){
					SystemDataList.Popular1 += SystemContentsList.EnemyGet[SystemDataList.Story,0];
				}else if (SystemDataList.Gate == 4 && SystemDataList.WinLevel != 1){
					SystemDataList.Popular1 += SystemContentsList.EnemyGet[SystemDataList.Story,0]*2;
				}else if (SystemDataList.Gate != 4 && SystemDataList.WinLevel == 1){
					SystemDataList.Popular1 += SystemContentsList.EnemyGet[SystemDataList.Story,0]*2;
				}else if (SystemDataList.Gate == 4 && SystemDataList.WinLevel == 1){
					SystemDataList.Popular1 += SystemContentsList.EnemyGet[SystemDataList.Story,0]*4;
				}
				if(SystemDataList.Popular1 > 100){
					SystemDataList.Popular1 = 100;
				}
				if(SystemDataList.TrainLeft + SystemContentsList.EnemyGet[SystemDataList.Story,3] <= 9999){
					SystemDataList.TrainLeft += SystemContentsList.EnemyGet[SystemDataList.Story,3];
				}else if(SystemDataList.TrainLeft + SystemContentsList.EnemyGet[SystemDataList.Story,3] > 9999){
					SystemDataList.TrainLeft = 9999;
				}
				// Only this branch advances Story; WinorLose and WinLevel are reset to 0 before
				// the scene key is set.
				SystemDataList.Story ++;
				SystemDataList.WinorLose = 0;
				SystemDataList.WinLevel = 0;
				SCeffect.SC = "talk_1";
			}else if (SystemDataList.WinorLose >= 2 && SystemDataList.Story != 8 && SystemDataList.Story != 16){
				if(SystemDataList.Money + SystemContentsList.EnemyGet[SystemDataList.Story,2]/2 + SystemDataList.Popular1*5 <= 9999){
					SystemDataList.Money += SystemContentsList.EnemyGet[SystemDataList.Story,2]/2 + SystemDataList.Popular1*5;
				}else if (SystemDataList.Money + SystemContentsList.EnemyGet[SystemDataList.Story,2]/2 + SystemDataList.Popular1*5 > 9999){
					SystemDataList.Money = 9999;
				}
				if(SystemDataList.WinorLose != 3){
					if(SystemDataList.Popular1 - SystemContentsList.EnemyGet[SystemDataList.Story,0]>=0){
						SystemDataList.Popular1 -= SystemContentsList.EnemyGet[SystemDataList.Story,0];
					}else if(SystemDataList.Popular1 - SystemContentsList.EnemyGet[SystemDataList.Story,0]<0){
						SystemDataList.Popular1 = 0;
					}
				}
				if(SystemDataList.TrainLeft + SystemContentsList.EnemyGet[SystemDataList.Story,3] <= 9999){
					SystemDataList.TrainLeft += SystemContentsList.EnemyGet[SystemDataList.Story,3];
				}else if(SystemDataList.TrainLeft + SystemContentsList.EnemyGet[SystemDataList.Story,3] > 9999){
					SystemDataList.TrainLeft = 9999;
				}
				SystemDataList.WinorLose = 0;
				SystemDataList.WinLevel = 0;
				if(SystemDataList.Story != 8 && SystemDataList.Story != 16){
					SCeffect.SC = "menu_1";
				}
				if(SystemDataList.Story == 8 || SystemDataList.Story == 16){
					SystemDataList.Story ++;
					SCeffect.SC = "talk_1";
				}
			}
		}
		if (myid == 2 && SystemDataList.Story != 8 && SystemDataList.Story != 16) {
			// The share text is chosen by the episode 21 endings first, then by WinLevel 1 to 3,
			// and only then by the loss codes in WinorLose.
			if (SystemDataList.Story == 21 && SystemDataList.Popular1 == 100) {
				// The message is URL-escaped before it is appended as the text query parameter,
				// and OpenURL hands the result to the system browser.
				Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL ("ShrineStory オヤシロ物語をクリア！ 超OK エンド！ http://game.example/ #shrinestory "));
			} else if (SystemDataList.Story == 21 && SystemDataList.Popular1 != 100) {
				Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL ("ShrineStory オヤシロ物語をクリア！ OK エンド！ http://game.example/ #shrinestory "));
			} else if (SystemDataList.WinLevel == 1) {
				Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL ("ShrineStory オヤシロ物語 体験版 第 " + SystemDataList.Story + " 話をクリア！評価 S++ ！ http://game.example/ #shrinestory "));
			} else if (SystemDataList.WinLevel == 2) {
				Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL ("ShrineStory オヤシロ物語 体験版 第 " + SystemDataList.Story + " 話をクリア！評価 S+ ！ http://game.example/ #shrinestory "));
			} else if (SystemDataList.WinLevel == 3) {
				Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL ("ShrineStory オヤシロ物語 体験版 第 " + SystemDataList.Story + " 話をクリア！評価 S ！ http://game.example/ #shrinestory "));
			} else if (SystemDataList.WinorLose == 2) {
				Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL ("ShrineStory オヤシロ物語 体験版 第 " + SystemDataList.Story + " 話で敗北した……！ http://game.example/ #shrinestory "));
			} else if (SystemDataList.WinorLose == 3) {
				Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL ("ShrineStory オヤシロ物語 体験版 第 " + SystemDataList.Story + " 話で降参した……！ http://game.example/ #shrinestory "));
			} else if (SystemDataList.WinorLose == 4) {
				Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL ("ShrineStory オヤシロ物語 体験版 第 " + SystemDataList.Story + " 話で寝落ちした……！ http://game.example/ #shrinestory "));
			}
		}
	}
}
