/*
 * Each frame, this component reads battle values from the ControllerCodeBattle component on the
 * object named "BattleController" and shows one of them as a sprite chosen from pictures. fontid
 * sets its role: one decimal digit of a stat, the raw battle time, a looping 8-frame animation, a
 * horizontal HP bar scale, or a win grade that also updates SystemDataList counters once. Update
 * runs in a fixed order. It first computes number, then assigns pictures[number], then applies
 * colour (visibility) rules, where later blocks overwrite earlier ones. Last, it offsets the
 * position from defpos, which Start records.
 */
using UnityEngine;

public class OriFontControllerBattle : MonoBehaviour
{
    /// <summary>
    /// Selects the value shown and which visibility and position rules apply. An id with no branch
    /// below (for example 23–26) never changes number or colour, so it keeps showing
    /// pictures[number] with the inspector value.
    /// </summary>
    public int fontid;
    /// <summary>
    /// Index into pictures. It is 0–9 for digit ids, 0–7 for the animation (42) and 1–3 for the win
    /// grade (45). For 45, 0 means no grade has been recorded yet.
    /// </summary>
    public int number;
    /// <summary>
    /// Needs an entry for every value number can take. Start overwrites element 0 with the sprite
    /// already on the renderer.
    /// </summary>
    public Sprite[] pictures;
    /// <summary>
    /// Seconds since the last animation frame step; used only by fontid 42.
    /// </summary>
    private float timeElapsed;
    private SpriteRenderer SpriteRenderer;
    private GameObject BattleController;
    private ControllerCodeBattle ControllerCodeBattle;
    /// <summary>
    /// Scratch copy of localScale, used to build the HP bar width for fontid 43 and 44.
    /// </summary>
    public Vector3 sca;
    /// <summary>
    /// World position at Start. Offsets are always applied to this value, not to the current
    /// position, so a shift does not add up from frame to frame.
    /// </summary>
    public Vector3 defpos;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find returns null when no active object has this name, and the GetComponent
        // call on the next line would then throw.
        BattleController = GameObject.Find("BattleController");
        ControllerCodeBattle = BattleController.GetComponent<ControllerCodeBattle>();
        SpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        // The sprite set in the editor becomes picture 0, so it doubles as digit 0 or animation
        // frame 0. This requires pictures to have at least one element.
        pictures[0] = SpriteRenderer.sprite;
        SpriteRenderer.sprite = pictures[0];
        // Captured once, so moving the object after Start does not change the base for the digit
        // offsets.
        defpos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        //数字
        if (fontid == 1 && ControllerCodeBattle.PlayerHpNow >= 0)
        {
            // Thousands digit of current player HP. Example: 1234 % 10000 = 1234, then 1234 / 1000
            // = 1; id 2 gives 234 / 100 = 2. The >= 0 guard matters because C# % keeps the sign,
            // and a negative value would become a negative index into pictures.
            number = ControllerCodeBattle.PlayerHpNow % 10000 / 1000;
        }
        if (fontid == 2 && ControllerCodeBattle.PlayerHpNow >= 0)
        {
            number = ControllerCodeBattle.PlayerHpNow % 1000 / 100;
        }
        if (fontid == 3 && ControllerCodeBattle.PlayerHpNow >= 0)
        {
            number = ControllerCodeBattle.PlayerHpNow % 100 / 10;
        }
        if (fontid == 4 && ControllerCodeBattle.PlayerHpNow >= 0)
        {
            number = ControllerCodeBattle.PlayerHpNow % 10 / 1;
        }
        if (fontid == 4 && ControllerCodeBattle.PlayerHpNow < 0)
        {
            // With negative HP the ones digit shows 0. Ids 1–3 keep last frame's digit, but the
            // visibility rules below hide them because the value is below 10.
            number = 0;
        }
        if (fontid == 5)
        {
            // A digit that always shows picture 0.
            number = 0;
        }

        if (fontid == 6)
        {
            // Max-HP digits have no sign guard; they are split the same way as current HP.
            number = ControllerCodeBattle.PlayerHpBase % 10000 / 1000;
        }
        if (fontid == 7)
        {
            number = ControllerCodeBattle.PlayerHpBase % 1000 / 100;
        }
        if (fontid == 8)
        {
            number = ControllerCodeBattle.PlayerHpBase % 100 / 10;
        }
        if (fontid == 9)
        {
            number = ControllerCodeBattle.PlayerHpBase % 10 / 1;
        }

        if (fontid == 10 && ControllerCodeBattle.EnemyHpNow >= 0)
        {
            // Enemy current-HP digits, with the same negative handling as player HP (13 falls back
            // to 0).
            number = ControllerCodeBattle.EnemyHpNow % 10000 / 1000;
        }
        if (fontid == 11 && ControllerCodeBattle.EnemyHpNow >= 0)
        {
            number = ControllerCodeBattle.EnemyHpNow % 1000 / 100;
        }
        if (fontid == 12 && ControllerCodeBattle.EnemyHpNow >= 0)
        {
            number = ControllerCodeBattle.EnemyHpNow % 100 / 10;
        }
        if (fontid == 13 && ControllerCodeBattle.EnemyHpNow >= 0)
        {
            number = ControllerCodeBattle.EnemyHpNow % 10 / 1;
        }
        if (fontid == 13 && ControllerCodeBattle.EnemyHpNow < 0)
        {
            number = 0;
        }
        if (fontid == 14)
        {
            number = 0;
        }

        if (fontid == 15)
        {
            number = ControllerCodeBattle.EnemyHpBase % 10000 / 1000;
        }
        if (fontid == 16)
        {
            number = ControllerCodeBattle.EnemyHpBase % 1000 / 100;
        }
        if (fontid == 17)
        {
            number = ControllerCodeBattle.EnemyHpBase % 100 / 10;
        }
        if (fontid == 18)
        {
            number = ControllerCodeBattle.EnemyHpBase % 10 / 1;
        }

        if (fontid == 19)
        {
            // Player attack digits. Their visibility and position are handled in the attack blocks
            // further down.
            number = ControllerCodeBattle.PlayerAttackNow % 10000 / 1000;
        }
        if (fontid == 20)
        {
            number = ControllerCodeBattle.PlayerAttackNow % 1000 / 100;
        }
        if (fontid == 21)
        {
            number = ControllerCodeBattle.PlayerAttackNow % 100 / 10;
        }
        if (fontid == 22)
        {
            number = ControllerCodeBattle.PlayerAttackNow % 10 / 1;
        }

        if (fontid == 27)
        {
            // Weapon value shown as hundreds (27), tens (28) and ones (29). Id 30 always shows
            // picture 0.
            number = ControllerCodeBattle.PlayerWeaponNow % 1000 / 100;
        }
        if (fontid == 28)
        {
            number = ControllerCodeBattle.PlayerWeaponNow % 100 / 10;
        }
        if (fontid == 29)
        {
            number = ControllerCodeBattle.PlayerWeaponNow % 10 / 1;
        }
        if (fontid == 30)
        {
            number = 0;
        }

        if (fontid == 31)
        {
            // Enemy charge digits. No colour or position rule below touches ids 31–34, so all four
            // stay visible, leading zeros included.
            number = ControllerCodeBattle.EnemyChargeNow % 10000 / 1000;
        }
        if (fontid == 32)
        {
            number = ControllerCodeBattle.EnemyChargeNow % 1000 / 100;
        }
        if (fontid == 33)
        {
            number = ControllerCodeBattle.EnemyChargeNow % 100 / 10;
        }
        if (fontid == 34)
        {
            number = ControllerCodeBattle.EnemyChargeNow % 10 / 1;
        }

        if (fontid == 35)
        {
            // Enemy attack digits. Ids 39 and 40 always show picture 0; the caused flags below
            // decide if they are visible.
            number = ControllerCodeBattle.EnemyAttackNow % 10000 / 1000;
        }
        if (fontid == 36)
        {
            number = ControllerCodeBattle.EnemyAttackNow % 1000 / 100;
        }
        if (fontid == 37)
        {
            number = ControllerCodeBattle.EnemyAttackNow % 100 / 10;
        }
        if (fontid == 38)
        {
            number = ControllerCodeBattle.EnemyAttackNow % 10 / 1;
        }
        if (fontid == 39)
        {
            number = 0;
        }
        if (fontid == 40)
        {
            number = 0;
        }

        if (fontid == 41)
        {
            // Uses BattleTime itself as the sprite index, so pictures must cover every value
            // BattleTime can reach.
            number = ControllerCodeBattle.BattleTime;
        }
        if (fontid == 42)
        {
            // Resets the animation while calced is anything but 1, so it always restarts at frame
            // 0.
            if (ControllerCodeBattle.calced != 1)
            {
                timeElapsed = 0;
                number = 0;
            }
            if (ControllerCodeBattle.calced == 1)
            {
                // Time builds up only while calced is 1.
                timeElapsed += Time.deltaTime;
            }
            // Steps one frame every 0.0625 s, about 16 frames per second, and wraps from 7 back to
            // 0. Setting the timer to 0 drops any overshoot, so with a 0.07 s frame the extra
            // 0.0075 s is lost.
            if (timeElapsed >= 0.0625f && number < 7)
            {
                number += 1;
                timeElapsed = 0;
            }
            else if (timeElapsed >= 0.0625f && number == 7)
            {
                number = 0;
                timeElapsed = 0;
            }
        }
        if (fontid == 43)
        {
            sca = transform.localScale;
            // The float cast makes the ratio fractional. Multiplying by 128, rounding and then
            // multiplying by 0.0078125 (1/128) snaps the width to 1/128 steps. Example: 50/120 ×
            // 128 = 53.33, which rounds to 53, giving 53/128 ≈ 0.414.
            sca.x = Mathf.Round((float)ControllerCodeBattle.PlayerHpNow / ControllerCodeBattle.PlayerHpBase * 128) * 0.0078125f;
            if (sca.x >= 0)
            {
                transform.localScale = sca;
            }
            if(sca.x < 0)
            {
                // A negative ratio gives zero width. This path also resets y and z to 1 instead of
                // keeping the previous scale.
                transform.localScale = new Vector3(0, 1, 1);
            }
        }
        if (fontid == 44)
        {
            sca = transform.localScale;
            // Same bar logic as 43, using the enemy's current and max HP.
            sca.x = Mathf.Round((float)ControllerCodeBattle.EnemyHpNow / ControllerCodeBattle.EnemyHpBase * 128) * 0.0078125f;
            if (sca.x >= 0)
            {
                transform.localScale = sca;
            }
            if (sca.x < 0)
            {
                transform.localScale = new Vector3(0, 1, 1);
            }
        }
        // A quarter of max HP, rounded. Example: a max of 120 gives 30.
        int HpToDie = Mathf.RoundToInt(ControllerCodeBattle.PlayerHpBase * 0.25f);
        // The grade is recorded only while number is 0. Each branch sets number to 1–3, so the
        // SystemDataList counters go up once per object per battle. Full HP gives grade 1. If HP
        // is above max, no branch matches.
        if (fontid == 45 && ControllerCodeBattle.eventid == 3002 && ControllerCodeBattle.PlayerHpNow == ControllerCodeBattle.PlayerHpBase && number == 0)
        {
            SystemDataList.WinLevel = 1;
            SystemDataList.SppWin += 1;
            number = 1;
        }
        // Below max but above the quarter gives grade 2. Example: max 120, HpToDie 30, current 45
        // gives grade 2 and SpWin goes up by 1.
        if (fontid == 45 && ControllerCodeBattle.eventid == 3002 && ControllerCodeBattle.PlayerHpNow < ControllerCodeBattle.PlayerHpBase && ControllerCodeBattle.PlayerHpNow > HpToDie && number == 0)
        {
            SystemDataList.WinLevel = 2;
            SystemDataList.SpWin += 1;
            number = 2;
        }
        // HP at or below the quarter gives grade 3, which includes zero and negative HP.
        if (fontid == 45 && ControllerCodeBattle.eventid == 3002 && ControllerCodeBattle.PlayerHpNow <= HpToDie && number == 0)
        {
            SystemDataList.WinLevel = 3;
            SystemDataList.SWin += 1;
            number = 3;
        }
        // Runs after every number branch, so the sprite always matches this frame's value.
        SpriteRenderer.sprite = pictures[number];

        if (fontid == 1 && ControllerCodeBattle.PlayerHpNow < 1000)
        {
            // Hides leading zeros. The thousands digit shows only from 1000, hundreds from 100 and
            // tens from 10. The ones digit (4) has no rule here. Example: HP 57 hides ids 1 and 2,
            // id 3 shows 5 and id 4 shows 7.
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 1 && ControllerCodeBattle.PlayerHpNow >= 1000)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }
        if (fontid == 2 && ControllerCodeBattle.PlayerHpNow < 100)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 2 && ControllerCodeBattle.PlayerHpNow >= 100)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }
        if (fontid == 3 && ControllerCodeBattle.PlayerHpNow < 10)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 3 && ControllerCodeBattle.PlayerHpNow >= 10)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }

        if (fontid == 6 && ControllerCodeBattle.PlayerHpBase < 1000)
        {
            // Same leading-zero hiding, applied to the player's max HP digits 6–8.
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 6 && ControllerCodeBattle.PlayerHpBase >= 1000)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }
        if (fontid == 7 && ControllerCodeBattle.PlayerHpBase < 100)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 7 && ControllerCodeBattle.PlayerHpBase >= 100)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }
        if (fontid == 8 && ControllerCodeBattle.PlayerHpBase < 10)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 8 && ControllerCodeBattle.PlayerHpBase >= 10)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }


        if (fontid == 10 && ControllerCodeBattle.EnemyHpNow < 1000)
        {
            // Same leading-zero hiding, applied to the enemy's current HP digits 10–12.
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 10 && ControllerCodeBattle.EnemyHpNow >= 1000)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }
        if (fontid == 11 && ControllerCodeBattle.EnemyHpNow < 100)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 11 && ControllerCodeBattle.EnemyHpNow >= 100)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }
        if (fontid == 12 && ControllerCodeBattle.EnemyHpNow < 10)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 12 && ControllerCodeBattle.EnemyHpNow >= 10)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }

        if (fontid == 15 && ControllerCodeBattle.EnemyHpBase < 1000)
        {
            // Same leading-zero hiding, applied to the enemy's max HP digits 15–17.
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 15 && ControllerCodeBattle.EnemyHpBase >= 1000)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }
        if (fontid == 16 && ControllerCodeBattle.EnemyHpBase < 100)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 16 && ControllerCodeBattle.EnemyHpBase >= 100)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }
        if (fontid == 17 && ControllerCodeBattle.EnemyHpBase < 10)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 17 && ControllerCodeBattle.EnemyHpBase >= 10)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }

        //「Patk」見えないように
        if (fontid >= 19 && fontid <= 22 && ControllerCodeBattle.eventid == 1001 && ControllerCodeBattle.calced == 3)
        {
            // In this else-if chain the first match wins. The listed eventid and calced states
            // hide all four attack digits before any leading-zero check runs. Otherwise 19–21 are
            // hidden below 1000, 100 and 10, and 22 is shown.
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 19 && fontid <= 22 && ControllerCodeBattle.eventid == 1001 && ControllerCodeBattle.calced == 1)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 19 && fontid <= 22 && ControllerCodeBattle.eventid == 1011)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 19 && fontid <= 22 && ControllerCodeBattle.eventid == 1021)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 19 && fontid <= 22 && ControllerCodeBattle.eventid == 1004 && ControllerCodeBattle.calced == 3)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 19 && fontid <= 22 && ControllerCodeBattle.eventid == 1004 && ControllerCodeBattle.calced == 1)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 19 && fontid <= 22 && ControllerCodeBattle.eventid == 1014)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 19 && fontid <= 22 && ControllerCodeBattle.eventid == 1024)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 19 && ControllerCodeBattle.PlayerAttackNow < 1000)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 19 && ControllerCodeBattle.PlayerAttackNow >= 1000)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }
        else if (fontid == 20 && ControllerCodeBattle.PlayerAttackNow < 100)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 20 && ControllerCodeBattle.PlayerAttackNow >= 100)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }
        else if (fontid == 21 && ControllerCodeBattle.PlayerAttackNow < 10)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 21 && ControllerCodeBattle.PlayerAttackNow >= 10)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }
        else if (fontid == 22)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }

        //Eatk見えないように
        if (fontid >= 35 && fontid <= 38 && ControllerCodeBattle.eventid == 2001 && ControllerCodeBattle.calced == 3)
        {
            // Same structure for enemy attack. It is hidden for eventid 2001, 2011 and 2021, and
            // for the same 1004, 1014 and 1024 states that hide player attack.
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 35 && fontid <= 38 && ControllerCodeBattle.eventid == 2001 && ControllerCodeBattle.calced == 1)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 35 && fontid <= 38 && ControllerCodeBattle.eventid == 2011)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 35 && fontid <= 38 && ControllerCodeBattle.eventid == 2021)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 35 && fontid <= 38 && ControllerCodeBattle.eventid == 1004 && ControllerCodeBattle.calced == 3)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 35 && fontid <= 38 && ControllerCodeBattle.eventid == 1004 && ControllerCodeBattle.calced == 1)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 35 && fontid <= 38 && ControllerCodeBattle.eventid == 1014)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid >= 35 && fontid <= 38 && ControllerCodeBattle.eventid == 1024)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 35 && ControllerCodeBattle.EnemyAttackNow < 1000)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 35 && ControllerCodeBattle.EnemyAttackNow >= 1000)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }
        else if (fontid == 36 && ControllerCodeBattle.EnemyAttackNow < 100)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 36 && ControllerCodeBattle.EnemyAttackNow >= 100)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }
        else if (fontid == 37 && ControllerCodeBattle.EnemyAttackNow < 10)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 37 && ControllerCodeBattle.EnemyAttackNow >= 10)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }
        else if (fontid == 38)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }

        //武器チャージリセット見えないように
        if (fontid == 27 && ControllerCodeBattle.PlayerWeaponNow < 100)
        {
            // Hundreds is shown only at 100 or above. From 100 up, 28–30 are hidden, so only id 27
            // shows. Example: 100 shows only "1" from id 27. A value of 45 hides 27 and shows 4, 5
            // and 0 from 28, 29 and 30.
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        if (fontid == 27 && ControllerCodeBattle.PlayerWeaponNow >= 100)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }
        if (fontid == 28 && ControllerCodeBattle.PlayerWeaponNow >= 10 && ControllerCodeBattle.PlayerWeaponNow < 100)
        {
            // Tens is shown in black only between 10 and 99.
            SpriteRenderer.color = new Color(0, 0, 0, 1);
        }
        if ((fontid == 28 && ControllerCodeBattle.PlayerWeaponNow < 10) || (fontid == 28 && ControllerCodeBattle.PlayerWeaponNow >= 100))
        {
            SpriteRenderer.color = new Color(0, 0, 0, 0);
        }
        if (fontid == 29 && ControllerCodeBattle.PlayerWeaponNow < 100)
        {
            // Ones and the constant 0 (id 30) are shown in black below 100.
            SpriteRenderer.color = new Color(0, 0, 0, 1);
        }
        if (fontid == 29 && ControllerCodeBattle.PlayerWeaponNow >= 100)
        {
            SpriteRenderer.color = new Color(0, 0, 0, 0);
        }
        if (fontid == 30 && ControllerCodeBattle.PlayerWeaponNow < 100)
        {
            SpriteRenderer.color = new Color(0, 0, 0, 1);
        }
        if (fontid == 30 && ControllerCodeBattle.PlayerWeaponNow >= 100)
        {
            SpriteRenderer.color = new Color(0, 0, 0, 0);
        }
        if (fontid >= 28 && fontid <= 30 && SystemDataList.Weapon == 0)
        {
            // Runs after the rules above, so Weapon == 0 hides 28–30 whatever the weapon value. Id
            // 27 is not covered.
            SpriteRenderer.color = new Color(0, 0, 0, 0);
        }
        if (fontid >= 28 && fontid <= 30 && ControllerCodeBattle.phase != 0)
        {
            // Any non-zero phase also hides 28–30 and, like the line above, overrides the
            // weapon-value rules.
            SpriteRenderer.color = new Color(0, 0, 0, 0);
        }
        if (fontid == 39 && ControllerCodeBattle.PlayerCaused == 0)
        {
            // Ids 39 and 40 show their constant digit only while the matching caused flag is
            // non-zero.
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 39 && ControllerCodeBattle.PlayerCaused != 0)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }
        if (fontid == 40 && ControllerCodeBattle.EnemyCaused == 0)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 40 && ControllerCodeBattle.EnemyCaused != 0)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }

        if (fontid == 41 && SystemDataList.Story == 1)
        {
            // The battle-time display is hidden for Story 1, 8 and 16, and for the same 1004, 1014
            // and 1024 states that hide the attack digits. Otherwise it is visible.
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 41 && SystemDataList.Story == 8)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 41 && SystemDataList.Story == 16)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 41 && ControllerCodeBattle.eventid == 1004 && ControllerCodeBattle.calced == 3)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 41 && ControllerCodeBattle.eventid == 1004 && ControllerCodeBattle.calced == 1)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 41 && ControllerCodeBattle.eventid == 1014)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 41 && ControllerCodeBattle.eventid == 1024)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        else if (fontid == 41)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }

        if (fontid == 42 && ControllerCodeBattle.phase != 0 && ControllerCodeBattle.calced == 1)
        {
            // The animation is visible only when phase is non-zero and calced is 1. Each of the
            // two rules after this one hides it in every other case.
            SpriteRenderer.color = new Color(255, 255, 255, 255);
        }
        if (fontid == 42 && ControllerCodeBattle.phase == 0)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }
        if (fontid == 42 && ControllerCodeBattle.calced != 1)
        {
            SpriteRenderer.color = new Color(255, 255, 255, 0);
        }

        //勝敗マーク見えないように
        if (fontid == 45 && ControllerCodeBattle.eventid < 3002)
        {
            // The win mark is hidden before event 3002 and shown at 3002 once calced is non-zero.
            // When eventid is 3002 with calced 0, or above 3002, the last colour is kept.
            SpriteRenderer.color = new Color(1, 1, 1, 0);
        }
        if (fontid == 45 && ControllerCodeBattle.eventid == 3002 && ControllerCodeBattle.calced != 0)
        {
            SpriteRenderer.color = new Color(1, 1, 1, 1);
        }

        //「数字位置調整」
        if (fontid >= 29 && fontid <= 30 && ControllerCodeBattle.PlayerWeaponNow < 10)
        {
            // Below 10 the tens digit is hidden, so the ones digit and the trailing 0 move left
            // 0.25 into its place.
            Vector3 p = defpos; p.x -= 0.25f; transform.position = p;
        }
        else if (fontid >= 29 && fontid <= 30 && ControllerCodeBattle.PlayerWeaponNow >= 10)
        {
            transform.position = defpos;
        }
        if (fontid == 20 && ControllerCodeBattle.PlayerAttackNow < 1000)
        {
            // Each hidden leading digit moves the remaining digits 0.25 left, so the number starts
            // at id 19's spot, which never moves. Example: attack 57 hides 19 and 20, and 21 ("5")
            // and 22 ("7") both move 0.5 left.
            Vector3 p = defpos; p.x -= 0.25f; transform.position = p;
        }
        else if (fontid == 20 && ControllerCodeBattle.PlayerAttackNow >= 1000)
        {
            transform.position = defpos;
        }
        if (fontid == 21 && ControllerCodeBattle.PlayerAttackNow < 100)
        {
            Vector3 p = defpos; p.x -= 0.5f; transform.position = p;
        }
        else if (fontid == 21 && ControllerCodeBattle.PlayerAttackNow < 1000)
        {
            Vector3 p = defpos; p.x -= 0.25f; transform.position = p;
        }
        else if (fontid == 21 && ControllerCodeBattle.PlayerAttackNow >= 1000)
        {
            transform.position = defpos;
        }
        if (fontid == 22 && ControllerCodeBattle.PlayerAttackNow < 10)
        {
            // Ones digit: 0.75 left below 10, 0.5 left below 100, 0.25 left below 1000, and its
            // home position from 1000.
            Vector3 p = defpos; p.x -= 0.75f; transform.position = p;
        }
        else if (fontid == 22 && ControllerCodeBattle.PlayerAttackNow < 100)
        {
            Vector3 p = defpos; p.x -= 0.5f; transform.position = p;
        }
        else if (fontid == 22 && ControllerCodeBattle.PlayerAttackNow < 1000)
        {
            Vector3 p = defpos; p.x -= 0.25f; transform.position = p;
        }
        else if (fontid == 22 && ControllerCodeBattle.PlayerAttackNow >= 1000)
        {
            transform.position = defpos;
        }

        if (fontid == 36 && ControllerCodeBattle.EnemyAttackNow < 1000)
        {
            // Same left shift for the enemy attack digits. Id 35 never moves and anchors the
            // number.
            Vector3 p = defpos; p.x -= 0.25f; transform.position = p;
        }
        else if (fontid == 36 && ControllerCodeBattle.EnemyAttackNow >= 1000)
        {
            transform.position = defpos;
        }
        if (fontid == 37 && ControllerCodeBattle.EnemyAttackNow < 100)
        {
            Vector3 p = defpos; p.x -= 0.5f; transform.position = p;
        }
        else if (fontid == 37 && ControllerCodeBattle.EnemyAttackNow < 1000)
        {
            Vector3 p = defpos; p.x -= 0.25f; transform.position = p;
        }
        else if (fontid == 37 && ControllerCodeBattle.EnemyAttackNow >= 1000)
        {
            transform.position = defpos;
        }
        if (fontid == 38 && ControllerCodeBattle.EnemyAttackNow < 10)
        {
            // Enemy ones digit uses the same 0.75, 0.5 and 0.25 steps as the player ones digit.
            Vector3 p = defpos; p.x -= 0.75f; transform.position = p;
        }
        else if (fontid == 38 && ControllerCodeBattle.EnemyAttackNow < 100)
        {
            Vector3 p = defpos; p.x -= 0.5f; transform.position = p;
        }
        else if (fontid == 38 && ControllerCodeBattle.EnemyAttackNow < 1000)
        {
            Vector3 p = defpos; p.x -= 0.25f; transform.position = p;
        }
        else if (fontid == 38 && ControllerCodeBattle.EnemyAttackNow >= 1000)
        {
            transform.position = defpos;
        }
    }
}
