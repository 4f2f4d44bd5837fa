/*
 * Drives one sprite button of a turn-based battle menu, and myid chooses its role: ids 1 to 4 are
 * commands, 5 asks to escape, 6 and 7 answer that question, and 1001 steps through result lines.
 * Each frame, Update reads the phase of the shared ControllerCodeBattle on the BattleController
 * object. It then shows or hides the button by alpha, moves it in z and swaps sprites for commands
 * that can't be used. Mouse enter and exit swap the hover sprite, play se[0] and write the hovered
 * id into the controller's selected field. OnMouseDown stores PlayerCommand, picks EnemyCommand
 * from a per-Story rule in the same call, then sets phase to 1 and line to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonCodeBattle : MonoBehaviour
{
	/// <summary>
	/// image1 is the normal sprite and image2 the hover sprite. Start replaces image1 with whatever
	/// the SpriteRenderer already shows, so its Inspector value is not used. image3 marks a command
	/// that can't be used now, and image4 is shown by id 4 when SystemDataList.Weapon is 0.
	/// </summary>
	public Sprite image1;
	public Sprite image2;
	public Sprite image3;
	public Sprite image4;

	/// <summary>
	/// Ids 1 to 4 act as commands in phase 0, 5 opens the escape prompt, 6 and 7 are shown only in
	/// phase -1, and 1001 advances result lines. Every branch in this class tests this value.
	/// </summary>
	public int myid;//自分の配置
	/// <summary>
	/// Runs 0, 1, 2 inside a single OnMouseDown: 0 accepts a click, 1 means the player command is
	/// set and the enemy command is still to pick, and 2 means both are set so the phase may move
	/// on. It then returns to 0.
	/// </summary>
	public int AiStart;//処理フラグ

	private GameObject BattleController;
	/// <summary>
	/// This field and CCB hold the same component from BattleController; the display code uses the
	/// long name and the enemy choice code uses CCB.
	/// </summary>
	private ControllerCodeBattle ControllerCodeBattle;
	ControllerCodeBattle CCB;

	private SpriteRenderer  SpriteRenderer;

	/// <summary>
	/// se[0] plays on hover and se[1] on an accepted click, so any button that takes input needs at
	/// least two clips here.
	/// </summary>
	public AudioClip[] se; //鳴らす効果音を格納する配列
	private AudioSource AudioSource;//再生を管理するAudioSourceコンポーネント

	void Start()
	{
		// The 1001 button never looks up an AudioSource, and none of its branches play a sound.
		if (myid != 1001) {
			//アタッチされているAudioSourceコンポーネントを取得
			AudioSource = gameObject.GetComponent<AudioSource> ();
			if (AudioSource != null) {
				// Volume is taken from the shared SEvolume value only here in Start, so later
				// changes to it don't reach this button.
				AudioSource.volume = SystemContentsList.SEvolume;
			}
		}

		// Find runs once, so the scene needs an active object named BattleController carrying a
		// ControllerCodeBattle when this button starts.
		BattleController = GameObject.Find ("BattleController");
		this.ControllerCodeBattle = BattleController.GetComponent<ControllerCodeBattle> ();
		CCB = BattleController.GetComponent<ControllerCodeBattle> ();
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer> ();

		// Captures the sprite set in the scene as the normal image; the next line writes the same
		// sprite back and changes nothing.
		image1 = SpriteRenderer.sprite;
		SpriteRenderer.sprite = image1;

		AiStart = 0;
	}

	void Update()
	{
		// Each block below edits this copy, and when several blocks match, the later one wins; the
		// position is written back only at the end of Update.
		Vector3 tempPosition = transform.position;

		// As used here, phase 0 is command input, -1 is the escape prompt, and 1 or more is result
		// display. Command buttons are visible only in phase 0; alpha 0 with z 1 hides them, and
		// alpha 1 with z -1 brings them back.
		if (myid <= 4 && this.ControllerCodeBattle.phase >= 1) {
			//ボタンの透明化
			SpriteRenderer.color = new Color(1f,1f,1f,0);
			tempPosition.z = 1;
		}

		if (myid <= 4 && this.ControllerCodeBattle.phase == -1) {
			//ボタンの透明化
			SpriteRenderer.color = new Color(1f,1f,1f,0);
			tempPosition.z = 1;
		}

		if (myid <= 4 && this.ControllerCodeBattle.phase == 0) {
			//画像の透明の解除
			SpriteRenderer.color = new Color(1f,1f,1f,1);
			tempPosition.z = -1;
		}

		// The escape button follows the command buttons' phases and is also hidden while Story is
		// 1, 8 or 16, values the click code and hover sprite code skip as well.
		if (myid == 5 && this.ControllerCodeBattle.phase >= 1) {//逃走ボタンの設定
			//ボタンの透明化
			SpriteRenderer.color = new Color(1f,1f,1f,0);
			tempPosition.z = 1;
		} else if (myid == 5 && this.ControllerCodeBattle.phase == -1) {
			//ボタンの透明化
			SpriteRenderer.color = new Color(1f,1f,1f,0);
			tempPosition.z = 1;
		} else if (myid == 5 && SystemDataList.Story == 1) {
			//ボタンの透明化
			SpriteRenderer.color = new Color(1f,1f,1f,0);
			tempPosition.z = 1;
		} else if (myid == 5 && SystemDataList.Story == 8) {
			//ボタンの透明化
			SpriteRenderer.color = new Color(1f,1f,1f,0);
			tempPosition.z = 1;
		} else if (myid == 5 && SystemDataList.Story == 16) {
			//ボタンの透明化
			SpriteRenderer.color = new Color(1f,1f,1f,0);
			tempPosition.z = 1;
		}else if (myid == 5) {
			//画像の透明の解除
			SpriteRenderer.color = new Color(1f,1f,1f,1);
			tempPosition.z = -1;
		}

		// The answer buttons are the reverse of the commands: they are visible only in phase -1.
		if (myid >= 6 && myid <= 7 && this.ControllerCodeBattle.phase != -1) {
			//ボタンの透明化
			SpriteRenderer.color = new Color(1f,1f,1f,0);
			tempPosition.z = 1;
		}
		
		if (myid >= 6 && myid <= 7 && this.ControllerCodeBattle.phase == -1) {
			//画像の透明の解除
			SpriteRenderer.color = new Color(1f,1f,1f,1);
			tempPosition.z = -1;
		}


		//弱点カス消す
		if (myid == 3 && this.ControllerCodeBattle.PlayerCantCause == 1) {
			SpriteRenderer.sprite = image3;
		}
		//武装カス消す
		if (myid == 4 && SystemDataList.Weapon == 0) {
			SpriteRenderer.sprite = image4;
		}
		//武装カス消す
		if (myid == 4 && this.ControllerCodeBattle.PlayerWeaponNow < 100 && SystemDataList.Weapon != 0) {
			SpriteRenderer.sprite = image3;
		}

		//弱点カス戻す
		if (myid == 3 && this.ControllerCodeBattle.PlayerCantCause == 0 && this.ControllerCodeBattle.selected != myid) {
			SpriteRenderer.sprite = image1;
		}
		//武装カス戻す
		if (myid == 4 && SystemDataList.Weapon != 0 && SystemDataList.WeaponGet [SystemDataList.Weapon] != 0 && this.ControllerCodeBattle.PlayerWeaponNow >= 100 && this.ControllerCodeBattle.selected != myid) {
			SpriteRenderer.sprite = image1;
		}






		// The advance button is hidden only in negative phases, so it shows during both command
		// input and results.
		if (myid == 1001 && this.ControllerCodeBattle.phase < 0) {
			//ボタンの透明化
			SpriteRenderer.color = new Color(1f,1f,1f,0);
		} else if (myid == 1001) {
			//画像の透明の解除
			SpriteRenderer.color = new Color(1f,1f,1f,1);
		}




		//戦闘結果表示に入ったら画像を元に戻す。
		if (myid >= 1 && myid <= 5 && this.ControllerCodeBattle.phase >= 1) {
			SpriteRenderer.sprite = image1;
		}

		// Z only changes for ids up to 7; for 1001 the position is written back unchanged.
		transform.position = tempPosition;
	}


	//選択肢に入った時に画像の切り替え
	void OnMouseEnter()
	{
		// Hover feedback happens only in phase 0, and for ids 3 and 4 only when that command is
		// usable, matching the conditions Update uses to restore image1.
		if (myid == 1 && this.ControllerCodeBattle.phase == 0) {
			SpriteRenderer.sprite = image2;
			//効果音
			AudioSource.PlayOneShot (se[0]);
		}
		
		if (myid == 2 && this.ControllerCodeBattle.phase == 0) {
			SpriteRenderer.sprite = image2;
			//効果音
			AudioSource.PlayOneShot (se[0]);
		}
		
		if (myid == 3 && this.ControllerCodeBattle.PlayerCantCause == 0 && this.ControllerCodeBattle.phase == 0) {
			SpriteRenderer.sprite = image2;
			//効果音
			AudioSource.PlayOneShot (se[0]);
		}

		//ゲームオーバー武装で防ぐ行動選択肢カス
		if (myid == 4 && SystemDataList.Weapon != 0 && SystemDataList.WeaponGet [SystemDataList.Weapon] != 0 && this.ControllerCodeBattle.PlayerWeaponNow >= 100 && this.ControllerCodeBattle.phase == 0) {
			SpriteRenderer.sprite = image2;
			//効果音
			AudioSource.PlayOneShot (se [0]);
		}

		
		//逃げるの表示中しか画像切り替わらない
		if (myid == 5 && SystemDataList.Story != 1 && SystemDataList.Story != 8 && SystemDataList.Story != 16 && this.ControllerCodeBattle.phase == 0) {
			SpriteRenderer.sprite = image2;
			//効果音
			AudioSource.PlayOneShot (se[0]);
		}
		
		// Answer buttons react to hover only during the escape prompt.
		if (myid >= 6 && myid <= 7 && this.ControllerCodeBattle.phase == -1) {
			SpriteRenderer.sprite = image2;
			//効果音
			AudioSource.PlayOneShot (se[0]);
		}

		// selected is set whether or not the hover sprite changed, so a disabled id 3 or 4 still
		// becomes the selected id while hovered.
		if (myid <= 4 && this.ControllerCodeBattle.phase == 0) {
				this.ControllerCodeBattle.selected = myid;
		}

		// The escape button becomes selected in phase 0 for any Story except 1.
		if (myid == 5 && this.ControllerCodeBattle.phase == 0 && SystemDataList.Story != 1) {
			this.ControllerCodeBattle.selected = myid;
		}
	}

	
	//選択肢から離れた時に画像の切り替え
	void OnMouseExit()
	{
		if (myid == 1 && this.ControllerCodeBattle.phase == 0) {
			SpriteRenderer.sprite = image1;
		}
		
		if (myid == 2 && this.ControllerCodeBattle.phase == 0) {
			SpriteRenderer.sprite = image1;
		}
		
		if (myid == 3 && this.ControllerCodeBattle.PlayerCantCause == 0 && this.ControllerCodeBattle.phase == 0) {
			SpriteRenderer.sprite = image1;
		}

		//ゲームオーバー武装で防ぐ行動選択肢カス
		if (myid == 4 && SystemDataList.Weapon != 0 && SystemDataList.WeaponGet [SystemDataList.Weapon] != 0 && this.ControllerCodeBattle.PlayerWeaponNow >= 100 && this.ControllerCodeBattle.phase == 0) {
			SpriteRenderer.sprite = image1;
		}

		//逃げるの表示系限定
		if (myid == 5 && SystemDataList.Story != 1 && SystemDataList.Story != 8 && SystemDataList.Story != 16 && this.ControllerCodeBattle.phase <= 0) {
			SpriteRenderer.sprite = image1;
		}
		
		// Answer buttons always restore image1 on exit, whatever the phase.
		if (myid >= 6 && myid <= 7) {
			SpriteRenderer.sprite = image1;
		}

		// Clearing selected lets Update's image1 restore checks for ids 3 and 4 apply again.
		if (myid <= 5 && this.ControllerCodeBattle.phase <= 0) {
			this.ControllerCodeBattle.selected = 0;
		}
	}

	
	//選択肢をマウスで選んだら行動を決定する
	void OnMouseDown()
	{
		//コマンド入力指定
		if (myid == 1 && this.ControllerCodeBattle.phase == 0 && AiStart == 0) {
			this.ControllerCodeBattle.PlayerCommand = myid;
			AiStart = 1;//自動処理スタート
			//効果音
			AudioSource.PlayOneShot (se[1]);
		}
		
		if (myid == 2 && this.ControllerCodeBattle.phase == 0 && AiStart == 0) {
			this.ControllerCodeBattle.PlayerCommand = myid;
			AiStart = 1;//自動処理スタート
			//効果音
			AudioSource.PlayOneShot (se[1]);
		}
		
		if (myid == 3 && this.ControllerCodeBattle.phase == 0 && AiStart == 0 && this.ControllerCodeBattle.PlayerCantCause == 0) {
			this.ControllerCodeBattle.PlayerCommand = myid;
			AiStart = 1;//自動処理スタート
			//効果音
			AudioSource.PlayOneShot (se[1]);
		}

		//ゲームオーバー武装で防ぐ行動選択肢カス
		if (myid == 4 && this.ControllerCodeBattle.phase == 0 && AiStart == 0 && SystemDataList.Weapon != 0 && this.ControllerCodeBattle.PlayerWeaponNow >= 100) {
			this.ControllerCodeBattle.PlayerCommand = myid;
			AiStart = 1;//自動処理スタート
			//効果音
			AudioSource.PlayOneShot (se[1]);
		}
		
		if (myid == 5 && this.ControllerCodeBattle.phase == 0 && AiStart == 0 && SystemDataList.Story != 1 && SystemDataList.Story != 8 && SystemDataList.Story != 16) {
			// The escape click sets no command and leaves AiStart at 0; it only switches to the
			// prompt phase, where ids 6 and 7 appear.
			this.ControllerCodeBattle.phase = -1;
			//効果音
			AudioSource.PlayOneShot (se[1]);
		}
		
		if (myid == 6 && this.ControllerCodeBattle.phase == -1 && AiStart == 0) {
			// Confirming escape sends command 6 through the same enemy choice as an ordinary
			// command.
			this.ControllerCodeBattle.PlayerCommand = myid;
			AiStart = 1;//自動処理スタート
			//効果音
			AudioSource.PlayOneShot (se[1]);
		}
		
		if (myid == 7 && this.ControllerCodeBattle.phase == -1 && AiStart == 0) {
			// Cancelling returns to command input without a command or an enemy turn.
			this.ControllerCodeBattle.phase = 0;
			//効果音
			AudioSource.PlayOneShot (se[1]);
		}

		// Advancing requires phase 1 or more and calced equal to 1; each accepted click adds one
		// to line.
		if (myid == 1001 && this.ControllerCodeBattle.phase >= 1 && this.ControllerCodeBattle.calced == 1) {
			this.ControllerCodeBattle.line += 1;
		}

		//ステージに応じて敵の行動を決定
		if (AiStart == 1 && SystemDataList.Story == 1) {//チュートリアル
			// When PlayerHpNow is at or below EnemyAttackNow, the command is 2 and AiCount stays
			// put. Otherwise the commands alternate 2, 1: AiCount 0 gives 2 and becomes 1, then 1
			// gives 1 and becomes 0.
			if (CCB.PlayerHpNow <= CCB.EnemyAttackNow) {
				CCB.EnemyCommand = 2;
			} else if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 2) {//スライム
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		// Cycle of five turns: 2, 1, 2, 2, 1.
		if (AiStart == 1 && SystemDataList.Story == 3) {//ピンクスライム
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 2) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 3) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 4) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 4) {//ビームを出せば倒せる時は倒しに来る。ビームを出来なかったらたたかう。呪怨は防御で防がない。
			// Checks run from most to least specific. Example: PlayerAttackNow 30 against
			// EnemyHpNow 25, EnemyAttackNow 40 against PlayerHpNow 35, PlayerSpeedNow 10 against
			// EnemySpeedNow 12, and PlayerCantCause 0. These fail the first test on speed and meet
			// the second, so EnemyCommand is 2. When neither side's attack reaches the other's HP,
			// the last branch gives 2 as well.
			if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow >= CCB.EnemySpeedNow) {
				// Command 3 needs EnemyCantCause 0; otherwise the choice falls back to 1.
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 0) {
				CCB.EnemyCommand = 2;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 1) {
				CCB.EnemyCommand = 1;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.EnemyAttackNow >= CCB.PlayerHpNow) {
				CCB.EnemyCommand = 1;
			} else {
				CCB.EnemyCommand = 2;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 5) {//3ターンに1回必ず呪詛してくる。呪詛発射中は何もしない。
			// Cycle of three: 2, 1, 3.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 2) {
				CCB.EnemyCommand = 3;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 6) {
			// Alternates 1, 2.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 1;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 2;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 7) {
			// Cycle of five: 2, 3, 2, 3, 1.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 3;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 2) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 3) {
				CCB.EnemyCommand = 3;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 4) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 8) {//黒粘膜スライム2ターン目（説明不要）
			// Always command 1, with no use of AiCount.
			CCB.EnemyCommand = 1;
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 9) {//闇のおびえ 左スライム見えない
			// Cycle of nine: 2, 1, 2, 2, 1, 2, 2, 2, 1.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 2) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 3) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 4) {
				CCB.EnemyCommand = 1;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 5) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 6) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 7) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 8) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 10) {//凶暴価越 ターン数回数付き
			// Cycle of five: 2, 3, 1, 3, 1.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 3;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 2) {
				CCB.EnemyCommand = 1;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 3) {
				CCB.EnemyCommand = 3;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 4) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 11) {//闇のおびえB 左スライム見える
			// Cycle of three: 2, 1, 1.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 2) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 12) {//凶暴価越付きスライム
			// The first two turns from AiCount 0 give command 1. AiCount then stays at 2, so every
			// later turn uses the same HP and speed rules as Story 4.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 2;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow >= CCB.EnemySpeedNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 0) {
				CCB.EnemyCommand = 2;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 1) {
				CCB.EnemyCommand = 1;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.EnemyAttackNow >= CCB.PlayerHpNow) {
				CCB.EnemyCommand = 1;
			} else {
				CCB.EnemyCommand = 2;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 13) {//ジャバウォック
			// Cycle of seven: 2, 3, 1, 2, 3, 2, 1.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 3;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 2) {
				CCB.EnemyCommand = 1;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 3) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 4) {
				CCB.EnemyCommand = 3;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 5) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 6) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 14) {
			// Cycle of eight: 2, 3, 2, 3, 2, 3, 1, 1.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 3;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 2) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 3) {
				CCB.EnemyCommand = 3;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 4) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 5) {
				CCB.EnemyCommand = 3;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 6) {
				CCB.EnemyCommand = 1;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 7) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 15) {
			// While BattleTime is 0, 1 or 2, the command is 1 and AiCount does not move; after
			// that the commands alternate 2, 1.
			if (CCB.BattleTime == 0) {
				CCB.EnemyCommand = 1;
			} else if (CCB.BattleTime == 1) {
				CCB.EnemyCommand = 1;
			} else if (CCB.BattleTime == 2) {
				CCB.EnemyCommand = 1;
			} else if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 2;
				CCB.AiCount += 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 0;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 16) {
			// Always command 1.
			CCB.EnemyCommand = 1;
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 17) {
			// This block is a separate if, so the HP rules below always replace the command set
			// here; only the AiCount step from 0 to 1 to 2 lasts.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 2;
			}
			if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow >= CCB.EnemySpeedNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 0) {
				CCB.EnemyCommand = 2;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 1) {
				CCB.EnemyCommand = 1;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.EnemyAttackNow >= CCB.PlayerHpNow) {
				CCB.EnemyCommand = 1;
			} else {
				CCB.EnemyCommand = 2;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 18) {
			// As in Story 17, the rule chain below always decides the command; this block only
			// moves AiCount up to 2.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 2;
			}
			if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow >= CCB.EnemySpeedNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 0) {
				CCB.EnemyCommand = 2;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 1) {
				CCB.EnemyCommand = 1;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.EnemyAttackNow >= CCB.PlayerHpNow) {
				CCB.EnemyCommand = 1;
			} else {
				CCB.EnemyCommand = 2;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 19) {
			// Like Story 12: two opening turns of command 1, then the HP and speed rules.
			if (CCB.AiCount == 0) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 1;
			} else if (CCB.AiCount == 1) {
				CCB.EnemyCommand = 1;
				CCB.AiCount = 2;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow >= CCB.EnemySpeedNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 0) {
				CCB.EnemyCommand = 2;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 1) {
				CCB.EnemyCommand = 1;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.EnemyAttackNow >= CCB.PlayerHpNow) {
				CCB.EnemyCommand = 1;
			} else if (CCB.PlayerCantCause == 1){
				CCB.EnemyCommand = 1;
			} else {
				CCB.EnemyCommand = 2;
			}
			AiStart = 2;
		}
		if (AiStart == 1 && SystemDataList.Story == 20) {
			// Same rules as Story 19, without the two opening turns.
			if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow >= CCB.EnemySpeedNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 0) {
				CCB.EnemyCommand = 2;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow && CCB.EnemyAttackNow >= CCB.PlayerHpNow && CCB.PlayerSpeedNow < CCB.EnemySpeedNow && CCB.PlayerCantCause == 1) {
				CCB.EnemyCommand = 1;
			} else if (CCB.PlayerAttackNow >= CCB.EnemyHpNow) {
				if (CCB.EnemyCantCause == 0) {
					CCB.EnemyCommand = 3;
				} else {
					CCB.EnemyCommand = 1;
				}
			} else if (CCB.EnemyAttackNow >= CCB.PlayerHpNow) {
				CCB.EnemyCommand = 1;
			} else if (CCB.PlayerCantCause == 1){
				CCB.EnemyCommand = 1;
			} else {
				CCB.EnemyCommand = 2;
			}
			AiStart = 2;
		}

		if (AiStart == 2) {
			//フェーズ切り替え
			this.ControllerCodeBattle.phase = 1;
			this.ControllerCodeBattle.line = 1;
			AiStart = 0;
		}
	}
}
