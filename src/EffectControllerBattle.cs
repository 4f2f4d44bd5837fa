/*
 * Drives one sprite effect in a battle scene, choosing its behaviour by effectid, and steps a turn
 * state machine shared through the ControllerCodeBattle component on the BattleController object.
 * Each frame, Update reads that component's eventid and calced; a branch that matches plays a
 * frame animation, a slide or a fade, may change player or enemy stats, and then writes calced to
 * pass control on: 2 when a slide arrives, 3 after a projectile drop, 1 or 4 when an animation
 * ends, and 0 when the turn is closed. The id 8 instance slides to a target x, and once eventid 2
 * reaches calced 2 it closes the turn by applying weapon and attack growth and clearing the
 * controller's event fields. Other ids only loop idle frames or set sprite alpha from controller
 * state, with settings read from static SystemDataList and SystemContentsList.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One instance per effect object; several instances with different effectid values react to the
/// same controller fields in the same frames.
/// </summary>
public class EffectControllerBattle : MonoBehaviour {

	/// <summary>
	/// Chooses which branches of Start and Update run. Each instance acts only on the branches for
	/// its own id.
	/// </summary>
	public int effectid;
	/// <summary>
	/// Frame index within the current animation (0..15 for effects 1 and 2), step counter for drops
	/// and rises (0..10), and frame counter 0..87 for effect 15. Animations set it back to 0 when
	/// they end so the next run starts on its first frame with its sound.
	/// </summary>
	public int number;
	/// <summary>
	/// Idle frame 0..3 for effects 3 and 4; for 5 and 6, a value of 1 switches to the defeat
	/// frames; for 15, a latch so the 1014 sound plays once.
	/// </summary>
	public int number2;

	/// <summary>
	/// Seconds since the last animation step; reset to 0 after each step. In the id 8 slides it is
	/// never reset, so after the first 0.025 s the object moves 0.5 on every frame.
	/// </summary>
	float timeElapsed;
	/// <summary>
	/// Separate timer for the looping idle frames of effects 3 and 4, so the idle loop keeps
	/// running while timeElapsed drives a drop or rise.
	/// </summary>
	float timeElapsed2;

	SpriteRenderer SpriteRenderer;
	GameObject BattleController;

	/// <summary>
	/// Both fields hold the same component; CCB is a shorter name used in the stat code.
	/// </summary>
	ControllerCodeBattle ControllerCodeBattle;
	ControllerCodeBattle CCB;

	/// <summary>
	/// Position taken at the end of Start, after the id 8 x shift but before the id 6 story moves.
	/// Effects 1, 2, 3, 4 and 6 return here after a temporary move.
	/// </summary>
	public Vector3 defpos;

	/// <summary>
	/// Indexed by base offset plus number. Effects 1 and 2 use blocks of 16 at 0, 16, 32, 48, 64
	/// and 80; effect 6 uses Story*8 + number, so it needs at least Story*8 + 8 entries.
	/// </summary>
	public Sprite[] pictures;

	/// <summary>
	/// Indices 0 to 6 are played by the branches below.
	/// </summary>
	public AudioClip[] se;
	AudioSource AudioSource;


	// Use this for initialization
	void Start () {
		// The volume is set only when an AudioSource exists, but the branches that call
		// PlayOneShot use it without a check.
		AudioSource = gameObject.GetComponent<AudioSource> ();

		if (AudioSource != null)
			AudioSource.volume = SystemContentsList.SEvolume;

		// If no object is named BattleController, Find returns null and the GetComponent call on
		// the next line throws.
		BattleController = GameObject.Find ("BattleController");
		ControllerCodeBattle = BattleController.GetComponent<ControllerCodeBattle> ();
		CCB = ControllerCodeBattle;

		// Id 8 never touches its sprite, so its SpriteRenderer field stays null and its Update
		// branches only move the transform.
		if (effectid != 8)
			SpriteRenderer = gameObject.GetComponent<SpriteRenderer> ();

		// For ids other than 7 to 13, slot 0 of pictures gets the sprite set in the scene, so
		// frame 0 matches the starting look. Needs pictures to have at least one element.
		if (effectid != 7 && effectid != 8 && effectid != 9 && effectid != 10
			&& effectid != 11 && effectid != 12 && effectid != 13) {
			pictures [0] = SpriteRenderer.sprite;
			SpriteRenderer.sprite = pictures [0];
		}

		// Id 8 starts at x = -9. Every slide target is a multiple of 0.5, so 0.5 steps land on it
		// exactly; for example, -9 to -3 takes 12 steps.
		if (effectid == 8) {
			Vector3 pos = transform.position;
			pos.x = -9;
			transform.position = pos;
		}

		// Ids 1 and 2 start hidden. Their animations set alpha to 1 while playing and to 0 at the
		// end.
		if (effectid == 1 || effectid == 2)
			SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);

		defpos = transform.position;

		if (effectid == 6) {
			// Picks the first alive frame for the current story; for example, Story 2 with number
			// 0 shows pictures[16].
			SpriteRenderer.sprite = pictures [number + (SystemDataList.Story * 8)];
		}

		// In Story 8 or 16, the id 6 sprite moves to (6, 0) and is made fully opaque; in Story 20
		// it is raised to y = 3.5.
		if ((effectid == 6 && SystemDataList.Story == 8) || (effectid == 6 && SystemDataList.Story == 16)) {
			Vector3 pos = transform.position;
			pos.x = 6;
			pos.y = 0;
			transform.position = pos;
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);
		}

		if (effectid == 6 && SystemDataList.Story == 20) {
			Vector3 pos = transform.position;
			pos.y = 3.5f;
			transform.position = pos;
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);
		}
	}

	// Update is called once per frame
	void Update () {

		// Slides run only while calced is 0. Setting calced to 2 on arrival ends them, and the
		// controller's next state takes over.
		if (effectid == 8 && ControllerCodeBattle.calced == 0) {
			// Events that send the id 8 object to x = -3. The parity of Buddy1 or Buddy2 picks the
			// side for 4001 and 4002: odd goes here, even goes to +3.
			if (ControllerCodeBattle.eventid == 1001 || ControllerCodeBattle.eventid == 1002 || ControllerCodeBattle.eventid == 1003 ||
				ControllerCodeBattle.eventid == 2011 || ControllerCodeBattle.eventid == 2013 || ControllerCodeBattle.eventid == 1012 ||
				ControllerCodeBattle.eventid == 1022 || ControllerCodeBattle.eventid == 3002 || ControllerCodeBattle.eventid == 3005 ||
				ControllerCodeBattle.eventid == 2023 || ControllerCodeBattle.eventid == 4101 || ControllerCodeBattle.eventid == 3010 ||
				ControllerCodeBattle.eventid == 3008 || ControllerCodeBattle.eventid == 1004 ||
				(ControllerCodeBattle.eventid == 4001 && SystemDataList.Buddy1 % 2 == 1) ||
				(ControllerCodeBattle.eventid == 4002 && SystemDataList.Buddy2 % 2 == 1) || ControllerCodeBattle.eventid == 4003) {
				Vector3 pos = transform.position;
				timeElapsed += Time.deltaTime;
				// The equality test depends on 0.5 steps from a multiple of 0.5; for example, from
				// -9 the object reaches -3 after 12 moves.
				if (timeElapsed >= 0.025f && pos.x != -3.0f) {
					pos.x = pos.x - 0.5f;
					transform.position = pos;
				}
				if (timeElapsed >= 0.025f && pos.x == -3.0f)
					ControllerCodeBattle.calced = 2;
			}
			// Events 2021 and 4004 send the object back to x = -9.
			if (ControllerCodeBattle.eventid == 2021 || ControllerCodeBattle.eventid == 4004) {
				Vector3 pos = transform.position;
				timeElapsed += Time.deltaTime;
				if (timeElapsed >= 0.025f && pos.x != -9.0f) {
					pos.x = pos.x - 0.5f;
					transform.position = pos;
				}
				if (timeElapsed >= 0.025f && pos.x == -9.0f)
					ControllerCodeBattle.calced = 2;
			}
			// Events that send the object to x = +3, including 4001 and 4002 with an even buddy
			// value.
			if (ControllerCodeBattle.eventid == 2001 ||ControllerCodeBattle.eventid == 2002 || ControllerCodeBattle.eventid == 2003 ||
				ControllerCodeBattle.eventid == 1011 || ControllerCodeBattle.eventid == 1013 || ControllerCodeBattle.eventid == 2012 ||
				ControllerCodeBattle.eventid == 2022 || ControllerCodeBattle.eventid == 1 || ControllerCodeBattle.eventid == 1023 ||
				ControllerCodeBattle.eventid == 4102 || (ControllerCodeBattle.eventid == 4001 && SystemDataList.Buddy1 % 2 == 0) ||
				(ControllerCodeBattle.eventid == 4002 && SystemDataList.Buddy2 % 2 == 0)) {
				Vector3 pos = transform.position;
				timeElapsed += Time.deltaTime;
				if (timeElapsed >= 0.025f && pos.x != 3.0f) {
					pos.x = pos.x + 0.5f;
					transform.position = pos;
				}
				if (timeElapsed >= 0.025f && pos.x == 3.0f)
					ControllerCodeBattle.calced = 2;
			}
			// Event 1021 sends the object to x = +9.
			if (ControllerCodeBattle.eventid == 1021) {
				Vector3 pos = transform.position;
				timeElapsed += Time.deltaTime;
				if (timeElapsed >= 0.025f && pos.x != 9.0f) {
					pos.x = pos.x + 0.5f;
					transform.position = pos;
				}
				if (timeElapsed >= 0.025f && pos.x == 9.0f)
					ControllerCodeBattle.calced = 2;
			}
			// Steps 0.5 toward x = 0 from either side. pos holds the updated value, so arriving at
			// 0 sets calced to 2 in the same frame.
			if (ControllerCodeBattle.eventid == 2) {
				Vector3 pos = transform.position;
				timeElapsed += Time.deltaTime;
				if (timeElapsed >= 0.025f && pos.x > 0.0f) {
					pos.x = pos.x - 0.5f;
					transform.position = pos;
				}
				if (timeElapsed >= 0.025f && pos.x < 0.0f) {
					pos.x = pos.x + 0.5f;
					transform.position = pos;
				}
				if (timeElapsed >= 0.025f && pos.x == 0.0f)
					ControllerCodeBattle.calced = 2;
			}
		}

		// Closes a turn. It runs in the same frame the eventid 2 slide reaches centre, because
		// this block follows the slide. The gauge grows by WeaponTurnUp[Weapon] only when both
		// commands are nonzero, the player command is not 4 and a weapon is set; Gate 2 doubles
		// the gain.
		if (effectid == 8 && ControllerCodeBattle.eventid == 2 && ControllerCodeBattle.calced == 2) {
			if (ControllerCodeBattle.PlayerCommand != 0 && ControllerCodeBattle.EnemyCommand != 0 && ControllerCodeBattle.PlayerCommand != 4 && SystemDataList.Weapon != 0 && SystemDataList.Gate != 2)
				ControllerCodeBattle.PlayerWeaponNow += SystemContentsList.WeaponTurnUp [SystemDataList.Weapon];
			else if (ControllerCodeBattle.PlayerCommand != 0 && ControllerCodeBattle.EnemyCommand != 0 && ControllerCodeBattle.PlayerCommand != 4 && SystemDataList.Weapon != 0 && SystemDataList.Gate == 2)
				ControllerCodeBattle.PlayerWeaponNow += SystemContentsList.WeaponTurnUp [SystemDataList.Weapon] * 2;
			// Caps the gauge: a gauge of 95 plus a gain of 15 gives 110, which is stored as 100.
			if (ControllerCodeBattle.PlayerWeaponNow > 100)
				ControllerCodeBattle.PlayerWeaponNow = 100;
			// Gate 3 grows attack by 10% each turn, rounded and capped: 1000 becomes 1100, and
			// 9500 would round to 10450, so 9999 is stored.
			if (SystemDataList.Gate == 3 && Mathf.RoundToInt (CCB.PlayerAttackNow * 1.1f) <= 9999)
				CCB.PlayerAttackNow = Mathf.RoundToInt (CCB.PlayerAttackNow * 1.1f);
			else if (SystemDataList.Gate == 3 && Mathf.RoundToInt (CCB.PlayerAttackNow * 1.1f) > 9999)
				CCB.PlayerAttackNow = 9999;
			// Counts turns, stopping at 9999.
			if (SystemDataList.TotalTurns + 1 <= 9999)
				SystemDataList.TotalTurns++;

			// Clearing eventid and calced returns every branch to idle. No id 8 slide matches
			// eventid 0, so nothing moves until the controller sets a new event.
			ControllerCodeBattle.eventid = 0;
			ControllerCodeBattle.line = 0;
			ControllerCodeBattle.lastline = 0;
			ControllerCodeBattle.PlayerCommand = 0;
			ControllerCodeBattle.EnemyCommand = 0;
			ControllerCodeBattle.calced = 0;
			ControllerCodeBattle.phase = 0;
		}

		// Holds the Buddy value that chooses the stat change at the end of a buddy animation;
		// reset to 0 after use.
		int i = 0;

		// Player-side buddy animation for odd buddy values and for 4003: frames 16..31 with sound
		// 1. Each step needs 0.005 s, so it advances at most one frame per Update. The last frame
		// applies the effect and sets calced to 1.
		if (effectid == 1 && ControllerCodeBattle.eventid == 4001 && SystemDataList.Buddy1 % 2 == 1 && ControllerCodeBattle.calced == 3 ||
			effectid == 1 && ControllerCodeBattle.eventid == 4002 && SystemDataList.Buddy2 % 2 == 1 && ControllerCodeBattle.calced == 3 ||
			effectid == 1 && ControllerCodeBattle.eventid == 4003 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number + 16];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [1]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (255f, 255f, 255f, 0f);

				// For 4003, i stays 0, so only the Gate 1 speed branch below can apply.
				if (CCB.eventid == 4001)
					i = SystemDataList.Buddy1;
				if (CCB.eventid == 4002)
					i = SystemDataList.Buddy2;

				// Buddy 1 raises HP base by 10% and refills HP (500 becomes 550), 3 does the same
				// for attack, and 5 for charge. Any other value, including 0 for 4003, sets speed
				// to 3 when Gate is 1.
				if (i == 1) {
					CCB.PlayerHpBase = Mathf.RoundToInt (CCB.PlayerHpBase * 1.1f);
					CCB.PlayerHpNow = CCB.PlayerHpBase;
				} else if (i == 3) {
					CCB.PlayerAttackBase = Mathf.RoundToInt (CCB.PlayerAttackBase * 1.1f);
					CCB.PlayerAttackNow = CCB.PlayerAttackBase;
				} else if (i == 5) {
					CCB.PlayerChargeBase = Mathf.RoundToInt (CCB.PlayerChargeBase * 1.1f);
					CCB.PlayerChargeNow = CCB.PlayerChargeBase;
				} else if (SystemDataList.Gate == 1) {
					CCB.PlayerSpeedBase = 3;
					CCB.PlayerSpeedNow = CCB.PlayerSpeedBase;
				}
				i = 0;
				ControllerCodeBattle.calced = 1;
			}
		}

		// Enemy-side buddy animation for even buddy values: frames 80..95 with sound 5, then the
		// enemy stat drops by 10%.
		if (effectid == 2 && ControllerCodeBattle.eventid == 4001 && SystemDataList.Buddy1 % 2 == 0  && ControllerCodeBattle.calced == 3 ||
			effectid == 2 && ControllerCodeBattle.eventid == 4002 && SystemDataList.Buddy2 % 2 == 0 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number + 80];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [5]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (255f, 255f, 255f, 0f);

				if (CCB.eventid == 4001)
					i = SystemDataList.Buddy1;
				if (CCB.eventid == 4002)
					i = SystemDataList.Buddy2;

				// Value 2 cuts enemy HP base (1000 becomes 900), 4 cuts attack and 6 cuts charge.
				// Each current value is set to the new base, so HP damage already taken is
				// replaced by the new base value.
				if (i == 2) {
					CCB.EnemyHpBase = Mathf.RoundToInt (CCB.EnemyHpBase * 0.9f);
					CCB.EnemyHpNow = CCB.EnemyHpBase;
				} else if (i == 4) {
					CCB.EnemyAttackBase = Mathf.RoundToInt (CCB.EnemyAttackBase * 0.9f);
					CCB.EnemyAttackNow = CCB.EnemyAttackBase;
				} else if (i == 6) {
					CCB.EnemyChargeBase = Mathf.RoundToInt (CCB.EnemyChargeBase * 0.9f);
					CCB.EnemyChargeNow = CCB.EnemyChargeBase;
				}
				i = 0;
				ControllerCodeBattle.calced = 1;
			}
		}

		// Event 1002 plays frames 0..15 with sound 0 and changes no stats.
		if (effectid == 1 && ControllerCodeBattle.eventid == 1002 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [0]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);

				ControllerCodeBattle.calced = 1;
			}
		}

		// Recomputed every frame: attack plus attack × (charge − 100)%. For example, attack 200
		// with charge 150 gives 200 + 100 = 300. Only the 1012 branch uses it, to decide on the
		// cap.
		int playerChargedAttack = ControllerCodeBattle.PlayerAttackNow + Mathf.RoundToInt (ControllerCodeBattle.PlayerAttackNow * ((ControllerCodeBattle.PlayerChargeNow - 100f) * 0.01f));

		if (effectid == 1 && ControllerCodeBattle.eventid == 1012 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number + 16];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [1]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (255f, 255f, 255f, 0f);

				// Adds the charge bonus when the charged total stays at or below 9998; otherwise
				// attack is set to 9999.
				if (playerChargedAttack <= 9998)
					ControllerCodeBattle.PlayerAttackNow += Mathf.RoundToInt (ControllerCodeBattle.PlayerAttackNow * ((ControllerCodeBattle.PlayerChargeNow - 100f) * 0.01f));
				else if (playerChargedAttack >= 9999)
					ControllerCodeBattle.PlayerAttackNow = 9999;

				ControllerCodeBattle.calced = 1;
			}
		}

		// Event 1003 plays frames 32..47 with sound 2.
		if (effectid == 1 && ControllerCodeBattle.eventid == 1003 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number + 32];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [2]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (255f, 255f, 255f, 0f);

				ControllerCodeBattle.calced = 1;
			}
		}

		// Event 2013 plays frames 48..63, then sets PlayerCaused and EnemyCantCause to 1 for the
		// controller to read.
		if (effectid == 1 && ControllerCodeBattle.eventid == 2013 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number + 48];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [3]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (255f, 255f, 255f, 0f);

				ControllerCodeBattle.PlayerCaused = 1;
				ControllerCodeBattle.EnemyCantCause = 1;
				ControllerCodeBattle.calced = 1;
			}
		}

		// Event 2011 plays frames 64..79 after the enemy projectile has hit, and ends with calced
		// 4 instead of 1.
		if (effectid == 1 && ControllerCodeBattle.eventid == 2011 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number + 64];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [4]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);

				ControllerCodeBattle.calced = 4;
			}
		}

		// Same frames as 2011, but drawn 6 units left of defpos while playing; defpos is restored
		// when the animation ends.
		if (effectid == 1 && ControllerCodeBattle.eventid == 2021 && ControllerCodeBattle.calced == 3) {
			Vector3 pos = transform.position;
			pos.x = defpos.x - 6;
			transform.position = pos;
			SpriteRenderer.sprite = pictures[number + 64];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [4]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);

				ControllerCodeBattle.calced = 4;
				transform.position = defpos;
			}
		}

		// Event 4101 has no animation: it clears PlayerCaused and sets calced to 1 in the same
		// frame.
		if (effectid == 1 && ControllerCodeBattle.eventid == 4101 && ControllerCodeBattle.calced == 3) {
			ControllerCodeBattle.PlayerCaused = 0;
			ControllerCodeBattle.calced = 1;
		}

		// Enemy-side match for 1002: frames 0..15 with sound 0.
		if (effectid == 2 && ControllerCodeBattle.eventid == 2002 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [0]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (255f, 255f, 255f, 0f);

				ControllerCodeBattle.calced = 1;
			}
		}

		// Enemy version of the charged-attack total, used only by the 2012 branch; for example,
		// attack 400 with charge 120 gives 480.
		int enemyChargedAttack = ControllerCodeBattle.EnemyAttackNow + Mathf.RoundToInt (ControllerCodeBattle.EnemyAttackNow * ((ControllerCodeBattle.EnemyChargeNow - 100f) * 0.01f));

		// Adds the enemy charge bonus unless the total would pass 9998, in which case attack
		// becomes 9999.
		if (effectid == 2 && ControllerCodeBattle.eventid == 2012 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number + 16];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [1]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (255f, 255f, 255f, 0f);

				if (enemyChargedAttack <= 9998)
					ControllerCodeBattle.EnemyAttackNow += Mathf.RoundToInt (ControllerCodeBattle.EnemyAttackNow * ((ControllerCodeBattle.EnemyChargeNow - 100f) * 0.01f));
				else if (enemyChargedAttack >= 9999)
					ControllerCodeBattle.EnemyAttackNow = 9999;

				ControllerCodeBattle.calced = 1;
			}
		}

		// Mirrors the sprite horizontally before playing frames 32..47. Nothing in this class sets
		// localScale back.
		if (effectid == 2 && ControllerCodeBattle.eventid == 2003 && ControllerCodeBattle.calced == 3) {
			Vector3 scale = transform.localScale;
			scale.x = -1;
			transform.localScale = scale;
			SpriteRenderer.sprite = pictures[number + 32];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [2]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (255f, 255f, 255f, 0f);

				ControllerCodeBattle.calced = 1;
			}
		}

		// Event 1013 plays frames 48..63, then sets EnemyCaused and PlayerCantCause to 1.
		if (effectid == 2 && ControllerCodeBattle.eventid == 1013 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number + 48];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [3]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (255f, 255f, 255f, 0f);

				ControllerCodeBattle.EnemyCaused = 1;
				ControllerCodeBattle.PlayerCantCause = 1;
				ControllerCodeBattle.calced = 1;
			}
		}

		// Event 1011 plays frames 64..79 once the player projectile has landed (calced 3 from
		// effect 3), and ends with calced 4.
		if (effectid == 2 && ControllerCodeBattle.eventid == 1011 && ControllerCodeBattle.calced == 3) {
			SpriteRenderer.sprite = pictures[number + 64];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [4]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);

				ControllerCodeBattle.calced = 4;
			}
		}

		// Same as 1011, but drawn 6 units right of defpos; defpos is restored at the end.
		if (effectid == 2 && ControllerCodeBattle.eventid == 1021 && ControllerCodeBattle.calced == 3) {
			Vector3 pos = transform.position;
			pos.x = defpos.x + 6;
			transform.position = pos;
			SpriteRenderer.sprite = pictures[number + 64];
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);

			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [4]);
			if (timeElapsed >= 0.005f && number < 15) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.005f && number == 15) {
				number = 0;
				timeElapsed = 0;
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);

				ControllerCodeBattle.calced = 4;
				transform.position = defpos;
			}
		}

		// Event 4102 has no animation: it clears EnemyCaused and sets calced to 1.
		if (effectid == 2 && ControllerCodeBattle.eventid == 4102 && ControllerCodeBattle.calced == 3) {
			ControllerCodeBattle.EnemyCaused = 0;
			ControllerCodeBattle.calced = 1;
		}

		// Idle loop through frames 0..3, one step every 0.06 s, on its own timer whatever the
		// event.
		if (effectid == 3) {
			SpriteRenderer.sprite = pictures[number2];
			timeElapsed2 += Time.deltaTime;
			if (timeElapsed2 >= 0.06f && number2 < 3) {
				number2++;
				timeElapsed2 = 0;
			}
			else if (timeElapsed2 >= 0.06f && number2 == 3) {
				number2 = 0;
				timeElapsed2 = 0;
			}
		}

		// Event 1001 rises 10 steps of 0.45, which is 4.5 units up, with sound 6 at the start,
		// then sets calced to 1.
		if (effectid == 3 && ControllerCodeBattle.eventid == 1001 && ControllerCodeBattle.calced == 3) {
			Vector3 pos = transform.position;
			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [6]);
			if (timeElapsed >= 0.01f && number < 10) {
				number++;
				pos.y += 0.45f;
				transform.position = pos;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.01f && number == 10) {
				number = 0;
				timeElapsed = 0;
				ControllerCodeBattle.calced = 1;
			}
		}

		// Event 1011 at calced 2: snaps x to 3 and falls 0.85 per step for 10 steps (8.5 units).
		// Then it hides, subtracts PlayerAttackNow from EnemyHpNow and sets calced to 3, which
		// starts effect 2's 1011 animation. number stays at 10, and the damage is applied once
		// because calced moves on.
		if (effectid == 3 && ControllerCodeBattle.eventid == 1011 && ControllerCodeBattle.calced == 2) {
			Vector3 pos = transform.position;
			timeElapsed += Time.deltaTime;
			if (timeElapsed >= 0.01f && number < 10) {
				number++;
				pos.x = 3f;
				pos.y -= 0.85f;
				transform.position = pos;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.01f && number == 10) {
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);
				timeElapsed = 0;
				ControllerCodeBattle.EnemyHpNow -= ControllerCodeBattle.PlayerAttackNow;
				ControllerCodeBattle.calced = 3;
			}
		}

		// Like 1011, but lands at x = 9 and deals no damage here.
		if (effectid == 3 && ControllerCodeBattle.eventid == 1021 && ControllerCodeBattle.calced == 2) {
			Vector3 pos = transform.position;
			timeElapsed += Time.deltaTime;
			if (timeElapsed >= 0.01f && number < 10) {
				number++;
				pos.x = 9;
				pos.y -= 0.85f;
				transform.position = pos;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.01f && number == 10) {
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);
				timeElapsed = 0;
				ControllerCodeBattle.calced = 3;
			}
		}

		// Integer division maps events 1000..1999 to 1. Once the event leaves that range (for
		// example eventid 0 gives 0), an object left mid-drop with number nonzero goes back to
		// defpos and is shown again.
		if (effectid == 3 && number != 0 && ControllerCodeBattle.eventid / 1000 != 1) {
			number = 0;
			transform.position = defpos;
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);
		}

		// Same 0.06 s idle loop as effect 3.
		if (effectid == 4) {
			SpriteRenderer.sprite = pictures[number2];
			timeElapsed2 += Time.deltaTime;
			if (timeElapsed2 >= 0.06f && number2 < 3) {
				number2++;
				timeElapsed2 = 0;
			}
			else if (timeElapsed2 >= 0.06f && number2 == 3) {
				number2 = 0;
				timeElapsed2 = 0;
			}
		}

		// Event 2001 mirrors 1001: a 4.5-unit rise with sound 6, then calced 1.
		if (effectid == 4 && ControllerCodeBattle.eventid == 2001 && ControllerCodeBattle.calced == 3) {
			Vector3 pos = transform.position;
			timeElapsed += Time.deltaTime;
			if (number == 0)
				AudioSource.PlayOneShot (se [6]);
			if (timeElapsed >= 0.01f && number < 10) {
				number++;
				pos.y += 0.45f;
				transform.position = pos;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.01f && number == 10) {
				number = 0;
				timeElapsed = 0;
				ControllerCodeBattle.calced = 1;
			}
		}

		// Event 2011 lands at x = -3, subtracts EnemyAttackNow from PlayerHpNow and sets calced to
		// 3, which starts effect 1's 2011 animation.
		if (effectid == 4 && ControllerCodeBattle.eventid == 2011 && ControllerCodeBattle.calced == 2) {
			Vector3 pos = transform.position;
			timeElapsed += Time.deltaTime;
			if (timeElapsed >= 0.01f && number < 10) {
				number++;
				pos.x = -3f;
				pos.y -= 0.85f;
				transform.position = pos;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.01f && number == 10) {
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);
				timeElapsed = 0;
				ControllerCodeBattle.PlayerHpNow -= ControllerCodeBattle.EnemyAttackNow;
				ControllerCodeBattle.calced = 3;
			}
		}

		// Event 2021 lands at x = -9, then sets enemy attack back to its base, which drops any
		// charge bonus added by 2012.
		if (effectid == 4 && ControllerCodeBattle.eventid == 2021 && ControllerCodeBattle.calced == 2) {
			Vector3 pos = transform.position;
			timeElapsed += Time.deltaTime;
			if (timeElapsed >= 0.01f && number < 10) {
				number++;
				pos.x = -9;
				pos.y -= 0.85f;
				transform.position = pos;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.01f && number == 10) {
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);
				timeElapsed = 0;
				ControllerCodeBattle.EnemyAttackNow = ControllerCodeBattle.EnemyAttackBase;
				ControllerCodeBattle.calced = 3;
			}
		}

		// Restores effect 4 once the event is outside 2000..2999.
		if (effectid == 4 && number != 0 && ControllerCodeBattle.eventid / 1000 != 2) {
			number = 0;
			transform.position = defpos;
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);
		}

		// Loops alive frames 8..15 every 0.06 s. When PlayerHpNow drops to 0 or below, number2
		// becomes 1 and frames 0..7 play once, after which the sprite is hidden on the last frame.
		if (effectid == 5) {
			timeElapsed += Time.deltaTime;
			if (timeElapsed >= 0.06f && number < 7) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.06f && number == 7 && number2 != 1) {
				number = 0;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.06f && number == 7 && number2 == 1) {
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);
			}

			if (ControllerCodeBattle.PlayerHpNow <= 0 && number2 != 1) {
				number = 0;
				number2 = 1;
			}

			if (number2 != 1) {
				SpriteRenderer.sprite = pictures[number + 8];
			}
			if (number2 == 1) {
				SpriteRenderer.sprite = pictures[number];
			}
		}

		// Enemy counterpart of effect 5: alive frames are Story*8 + 0..7, and on defeat it returns
		// to defpos and plays frames 0..7 once.
		if (effectid == 6) {
			timeElapsed += Time.deltaTime;
			if (timeElapsed >= 0.06f && number < 7) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.06f && number == 7 && number2 != 1) {
				number = 0;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.06f && number == 7 && number2 == 1) {
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);
			}

			if (ControllerCodeBattle.EnemyHpNow <= 0 && number2 != 1) {
				number = 0;
				number2 = 1;
			}

			if (number2 != 1) {
				SpriteRenderer.sprite = pictures[number + (SystemDataList.Story * 8)];
			}
			if (number2 == 1) {
				transform.position = defpos;
				SpriteRenderer.sprite = pictures[number];
			}
		}
		// Effect 7 is fully visible only while phase is −1.
		if (effectid == 7 && ControllerCodeBattle.phase == -1)
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);
		if (effectid == 7 && ControllerCodeBattle.phase != -1)
			SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);

		// About 25% alpha while 2021 is at calced 2 or 3, otherwise hidden.
		if (effectid == 9) {
			if (ControllerCodeBattle.eventid == 2021 && (ControllerCodeBattle.calced >= 2 && ControllerCodeBattle.calced <= 3))
				SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
			else
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f / 255f);
		}

		// The HP check comes first, so a defeated player always shows 63/255. Otherwise the listed
		// events dim it to 63/255, the 2011 strike (calced 2 or 3) raises it to 191/255, and all
		// other states give 127/255.
		if (effectid == 10) {
			if (ControllerCodeBattle.PlayerHpNow <= 0)
				SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
			else {
				if (ControllerCodeBattle.eventid == 1001 && ControllerCodeBattle.calced == 1)
					SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
				else if (ControllerCodeBattle.eventid == 1011)
					SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
				else if (ControllerCodeBattle.eventid == 1021)
					SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
				else if (ControllerCodeBattle.eventid == 2011 && (ControllerCodeBattle.calced >= 2 && ControllerCodeBattle.calced <= 3))
					SpriteRenderer.color = new Color (1f, 1f, 1f, 191f / 255f);
				else
					SpriteRenderer.color = new Color (1f, 1f, 1f, 127f / 255f);
			}
		}

		// Enemy-side match for effect 10, keyed on EnemyHpNow and the mirrored events.
		if (effectid == 11) {
			if (ControllerCodeBattle.EnemyHpNow <= 0)
				SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
			else {
				if (ControllerCodeBattle.eventid == 2001 && ControllerCodeBattle.calced == 1)
					SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
				else if (ControllerCodeBattle.eventid == 2011)
					SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
				else if (ControllerCodeBattle.eventid == 2021)
					SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
				else if (ControllerCodeBattle.eventid == 1011 && (ControllerCodeBattle.calced >= 2 && ControllerCodeBattle.calced <= 3))
					SpriteRenderer.color = new Color (1f, 1f, 1f, 191f / 255f);
				else
					SpriteRenderer.color = new Color (1f, 1f, 1f, 127f / 255f);
			}
		}

		// Effect 12 matches effect 9 for event 1021.
		if (effectid == 12) {
			if (ControllerCodeBattle.eventid == 1021 && (ControllerCodeBattle.calced >= 2 && ControllerCodeBattle.calced <= 3))
				SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
			else
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f / 255f);
		}

		// Effect 13 is hidden in Story 8 and shown at 63/255 otherwise.
		if (effectid == 13) {
			if (SystemDataList.Story == 8) {
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);
			} else
				SpriteRenderer.color = new Color (1f, 1f, 1f, 63f / 255f);
		}

		// Outside Story 8, loops frames 8..15 every 0.06 s like effect 5's alive state.
		if (effectid == 14) {
			if (SystemDataList.Story == 8) {
				SpriteRenderer.color = new Color (1f, 1f, 1f, 0f);
			} else {
				timeElapsed += Time.deltaTime;
				if (timeElapsed >= 0.06f && number < 7) {
					number++;
					timeElapsed = 0;
				} else if (timeElapsed >= 0.06f && number == 7 && number2 != 1) {
					number = 0;
					timeElapsed = 0;
				}

				if (number2 != 1) {
					SpriteRenderer.sprite = pictures [number + 8];
				}
			}
		}

		// Effect 15 is visible during 1004 at calced 3 or 1, and for all of 1014 and 1024. In any
		// other state it is hidden and number is reset, so the 1004 sequence restarts from frame 0
		// next time.
		if ((effectid == 15 && ControllerCodeBattle.eventid == 1004 && ControllerCodeBattle.calced == 3) ||
			(effectid == 15 && ControllerCodeBattle.eventid == 1004 && ControllerCodeBattle.calced == 1) ||
			(effectid == 15 && ControllerCodeBattle.eventid == 1014) ||
			(effectid == 15 && ControllerCodeBattle.eventid == 1024)) {
			SpriteRenderer.color = new Color (1f, 1f, 1f, 1f);
		} else if (effectid == 15) {
			SpriteRenderer.color = new Color (1f, 1f, 1f, 0f / 255f);
			number = 0;
		}

		// Plays sound 1 once per 1014 event; number2 holds the latch until eventid returns to 0.
		if (effectid == 15 && ControllerCodeBattle.eventid == 1014 && number2 == 0) {
			AudioSource.PlayOneShot (se [1]);
			number2 = 1;
		}

		if (effectid == 15 && ControllerCodeBattle.eventid == 0 && number2 != 0) {
			number2 = 0;
		}

		// Steps number from 0 to 87, one step every 0.015 s (about 1.3 s in all). At 87 it sets
		// calced to 1, which stops this block, while the visibility rule above keeps the last
		// sprite on screen.
		if (effectid == 15 && ControllerCodeBattle.eventid == 1004 && ControllerCodeBattle.calced == 3) {
			timeElapsed += Time.deltaTime;

			if (timeElapsed >= 0.015f && number <= 86) {
				number++;
				timeElapsed = 0;
			}
			else if (timeElapsed >= 0.015f && number == 87 && ControllerCodeBattle.calced != 1) {
				ControllerCodeBattle.calced = 1;
			}

			// Steps 0..79 alternate between two sprites in four blocks of 20, and steps 80..87
			// show pictures 8..15 one each. For example, number 45 is odd and in 40..59, so it
			// shows pictures[5].
			if (0 <= number && number <= 19 && number % 2 == 0)
				SpriteRenderer.sprite = pictures[0];
			if (0 <= number && number <= 19 && number % 2 == 1)
				SpriteRenderer.sprite = pictures[1];
			if (20 <= number && number <= 39 && number % 2 == 0)
				SpriteRenderer.sprite = pictures[2];
			if (20 <= number && number <= 39 && number % 2 == 1)
				SpriteRenderer.sprite = pictures[3];
			if (40 <= number && number <= 59 && number % 2 == 0)
				SpriteRenderer.sprite = pictures[4];
			if (40 <= number && number <= 59 && number % 2 == 1)
				SpriteRenderer.sprite = pictures[5];
			if (60 <= number && number <= 79 && number % 2 == 0)
				SpriteRenderer.sprite = pictures[6];
			if (60 <= number && number <= 79 && number % 2 == 1)
				SpriteRenderer.sprite = pictures[7];
			if (number == 80)
				SpriteRenderer.sprite = pictures[8];
			if (number == 81)
				SpriteRenderer.sprite = pictures[9];
			if (number == 82)
				SpriteRenderer.sprite = pictures[10];
			if (number == 83)
				SpriteRenderer.sprite = pictures[11];
			if (number == 84)
				SpriteRenderer.sprite = pictures[12];
			if (number == 85)
				SpriteRenderer.sprite = pictures[13];
			if (number == 86)
				SpriteRenderer.sprite = pictures[14];
			if (number == 87)
				SpriteRenderer.sprite = pictures[15];
		}

	}
}
