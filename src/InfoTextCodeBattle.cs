/*
 * Runs the battle message line by reading, every frame, the ControllerCodeBattle found in Start.
 * While phase is 0 it shows a hint for the highlighted command. For command 0 the hints are ranked
 * in this order: both sides can win in one hit, the player can lose in one hit, the enemy can be
 * beaten in one hit, BattleTime is 18 or more, and then the plain prompt. Battle events pass
 * through the shared calced counter: a handler fires when eventid matches and calced is 0, 2 or 4,
 * puts its text in word, and raises calced to 101 or 103. The typewriter then reveals word one
 * character at a time and subtracts 100 at the end, leaving 1 or 3, which no handler matches, so
 * each message is queued once.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The hints and the event text both write to the same Text component, so within one Update the
/// last assignment made is what shows on screen.
/// </summary>
public class InfoTextCodeBattle : MonoBehaviour {

	/// <summary>
	/// Counts seconds since the last character was revealed or a message finished. It grows every
	/// frame, even while nothing is typing, so the first character of a newly queued message can
	/// appear on the very next frame.
	/// </summary>
	public float timeElapsed;

	GameObject BattleController;					// バトルコントローラを入れる変数
	ControllerCodeBattle ControllerCodeBattle;		// コントローラスクリプト名を入れる変数

	/// <summary>
	/// Holds how many characters of word are on screen. It goes back to 0 only after a whole
	/// message has been shown, so a new word starts from its first character only if the previous
	/// one ran to the end.
	/// </summary>
	public int charanow;
	/// <summary>
	/// Static, so every instance of this component shares this text instead of holding its own.
	/// </summary>
	public static string word;

	// Use this for initialization
	void Start () {

		// Start needs an object named BattleController in the scene, and that object must carry a
		// ControllerCodeBattle. Update reads this reference every frame without checking it.
		BattleController = GameObject.Find("BattleController");			// BattleControllerの中を参照
		ControllerCodeBattle = BattleController.GetComponent<ControllerCodeBattle>();		// Controllerスクリプトを指定
		// Starts blank, so nothing shows until the controller's phase selects a hint or a message.
		this.GetComponent<Text>().text = string.Empty;		// 空文字を入れる

	}

	// Update is called once per frame
	void Update () {

		// 平常状態（-１）の時は、空文字を表示
		if(ControllerCodeBattle.phase == -1){this.GetComponent<Text>().text = string.Empty;}

		// 警告文を表示する
		if (ControllerCodeBattle.selected == 0 && ControllerCodeBattle.phase == 0 && ControllerCodeBattle.PlayerHpNow <= ControllerCodeBattle.EnemyAttackNow && ControllerCodeBattle.EnemyHpNow <= ControllerCodeBattle.PlayerAttackNow) {

			// 「いま両者とも 相手を一撃で倒せます！」
			this.GetComponent<Text>().text = "いま両者とも 相手を一撃で倒せます！";

		//******************************************************************************************

			// 負け寸前警告
		} else if (ControllerCodeBattle.selected == 0 && ControllerCodeBattle.phase == 0 && ControllerCodeBattle.PlayerHpNow <= ControllerCodeBattle.EnemyAttackNow) {

			// 「いま攻撃を受けると 一撃で倒されます！」
			this.GetComponent<Text>().text = "いま攻撃を受けると 一撃で倒されます！";

		//******************************************************************************************

			// 勝ち寸前警告
		} else if (ControllerCodeBattle.selected == 0 && ControllerCodeBattle.phase == 0 && ControllerCodeBattle.EnemyHpNow <= ControllerCodeBattle.PlayerAttackNow) {

			// 「いま攻撃を当てると 一撃で倒せます！」
			this.GetComponent<Text>().text = "いま攻撃を当てると 一撃で倒せます！";

		//******************************************************************************************

			// 戦闘強制終了警告
		} else if (ControllerCodeBattle.selected == 0 && ControllerCodeBattle.phase == 0 && ControllerCodeBattle.BattleTime >= 18) {

			// 「もうすぐ眠気が限界です。」
			this.GetComponent<Text>().text = "もうすぐ アキラの眠気が限界です。Hurry UP！";

			// 通常（ワザ選択）
		} else if (ControllerCodeBattle.selected == 0 && ControllerCodeBattle.phase == 0) {

			// 「アキラのワザを選んでください。」
			this.GetComponent<Text>().text = "アキラのワザを選んでください。";

		}

		//******************************************************************************************

		// 波動解放を選択したとき
		if (ControllerCodeBattle.selected == 1 && ControllerCodeBattle.phase == 0) {

			// 「波動を撃ちます。敵に当たるとダメージを与えます。」
			this.GetComponent<Text>().text = "波動を 撃ちます。敵に当たると ダメージを与えます。";

		}

		//******************************************************************************************

		// 波動チャージを選択したとき
		if (ControllerCodeBattle.selected == 2 && ControllerCodeBattle.phase == 0) {

			// 「波動が（n）倍になります。何度でも連続で使えます。」
			this.GetComponent<Text>().text = "波動が " + (ControllerCodeBattle.PlayerChargeNow / 100f) + " 倍になります。何度でも 連続で使えます。";

		}

		//******************************************************************************************

		// 波動呪いを選択したとき
		if (ControllerCodeBattle.selected == 3 && ControllerCodeBattle.PlayerCantCause == 0 && ControllerCodeBattle.phase == 0) {

			// 「敵の波動解放を失敗させます。必ず先手で使えます。」
			this.GetComponent<Text>().text = "敵の波動解放を 失敗させます。必ず 先手で使えます。連続で 選べません。";

			// 波動呪いを選択したとき
		} else if (ControllerCodeBattle.selected == 3 && ControllerCodeBattle.PlayerCantCause == 1 && ControllerCodeBattle.phase == 0) {

			// 「直前のターンで使ったので使えません。」
			this.GetComponent<Text>().text = "直前のターンで使ったので 使えません。";

		}

		//******************************************************************************************

		// 必殺武器を選択したとき
		if (ControllerCodeBattle.selected == 4 && SystemDataList.Weapon != 0 && ControllerCodeBattle.PlayerWeaponNow >= 100 && ControllerCodeBattle.phase == 0) {

			// 「（名前）（効果）」
			this.GetComponent<Text>().text = "[" + SystemContentsList.WeaponList[SystemDataList.Weapon] + "]" + SystemContentsList.WeaponGuide[SystemDataList.Weapon];

			// 必殺武器を装備していないとき
		} else if (ControllerCodeBattle.selected == 4 && SystemDataList.Weapon == 0 && ControllerCodeBattle.phase == 0) {

			// 「必殺武器を装備していないので」
			this.GetComponent<Text>().text = "必殺武器を 装備していないので 使えません。";

		} else if (ControllerCodeBattle.selected == 4 && ControllerCodeBattle.PlayerWeaponNow < 100 && ControllerCodeBattle.phase == 0) {

			// 「[（なまえ）]必殺エネルギーが足りないので」
			this.GetComponent<Text>().text = "[" + SystemContentsList.WeaponList[SystemDataList.Weapon] + "]" + "必殺エネルギーが 足りないので 選択できません。";

		}

		// 降参を選択した時
		if (ControllerCodeBattle.selected == 5 && ControllerCodeBattle.phase == 0) {

			// 「負けを認めて戦闘を終了します。」
			this.GetComponent<Text>().text = "負けを認めて 戦闘を終了します。";

		}

		//******************************************************************************************


        if (ControllerCodeBattle.phase >= 1 && ControllerCodeBattle.calced == 0)
        {
            // This runs after the phase 0 hints. Once phase is 1 or more, it wipes the leftover
            // hint, but only while calced is 0, which is before any event has raised calced.
            this.GetComponent<Text>().text = string.Empty;
        }


        //////////////////////////////////////////////////////////////////////////////////////////////



        timeElapsed += Time.deltaTime;

        // textwait秒ごとに一文字ずつ増やす
        // Time.deltaTimeでフレームの経過秒を入手できる
        if (timeElapsed >= SystemContentsList.textwait && ControllerCodeBattle.calced >= 101 && charanow < word.Length)
        {
            // Example: with textwait at 0.05 and a ten-character word, this branch runs ten times
            // about 0.05 seconds apart, growing the text from one character to all ten.
            charanow++;
            // The guard requires charanow to be below word.Length before the increment, so the
            // Substring length never runs past the end of word.
            this.GetComponent<Text>().text = word.Substring(0, charanow);
            timeElapsed = 0;
        }
        else if (timeElapsed >= SystemContentsList.textwait && ControllerCodeBattle.calced >= 101 && charanow == word.Length)
        {
            // The finished message stays on screen for one more textwait interval, because this
            // branch waits for timeElapsed to reach textwait again after the last character.
            timeElapsed = 0;
            charanow = 0;
            // Turns 101 into 1 and 103 into 3. No handler below checks for 1 or 3, so a finished
            // event cannot queue itself again.
            ControllerCodeBattle.calced -= 100;
        }


        
        //名前が襲ってくる！
        if (ControllerCodeBattle.eventid == 1 && ControllerCodeBattle.calced == 2)
        {
            // Event 1 queues the encounter line, built from the enemy's name.
            word = ControllerCodeBattle.EnemyName + "が襲ってくる！";
            // Setting 101 ends at 1 after typing, while 103 ends at 3. The end value is the only
            // thing that differs between the two kinds of handler.
            ControllerCodeBattle.calced = 101;
        }

        // 装備スキル表示
        if (ControllerCodeBattle.eventid == 4001 && ControllerCodeBattle.calced == 2)
        {
            // Events 4001 and 4002 read the first and second buddy slots. Each uses the same slot
            // value to index both the name array and the guide array.
            word = SystemContentsList.BuddyList[SystemDataList.Buddy1] + " の効果で " + SystemContentsList.BuddyGuide[SystemDataList.Buddy1];
            ControllerCodeBattle.calced = 103;
        }

        // 装備スキル表示
        if (ControllerCodeBattle.eventid == 4002 && ControllerCodeBattle.calced == 2)
        {
            word = SystemContentsList.BuddyList[SystemDataList.Buddy2] + " の効果で " + SystemContentsList.BuddyGuide[SystemDataList.Buddy2];
            ControllerCodeBattle.calced = 103;
        }

        // 装備スキル表示
        if (ControllerCodeBattle.eventid == 4003 && ControllerCodeBattle.calced == 2)
        {
            // Event 4003 does the same for the gate slot.
            word = SystemContentsList.GateList[SystemDataList.Gate] + " の効果で " + SystemContentsList.GateGuide[SystemDataList.Gate];
            ControllerCodeBattle.calced = 103;
        }

        // 武器エネルギー発動
        if (ControllerCodeBattle.eventid == 4004 && ControllerCodeBattle.calced == 2)
        {
            // Event 4004 names the equipped weapon. Unlike the other 4000-range events, it ends at
            // 1 rather than 3.
            word = SystemContentsList.WeaponList[SystemDataList.Weapon] + "は エネルギーを溜めている！";
            ControllerCodeBattle.calced = 101;
        }

        // 自分の呪い解除
        if (ControllerCodeBattle.eventid == 4101 && ControllerCodeBattle.calced == 2)
        {
            // Events 4101 and 4102 report a curse lifting, first from the player and then from the
            // enemy.
            word = "アキラの呪いが 解けた！";
            ControllerCodeBattle.calced = 103;
        }

        // 敵の呪いが解ける
        if (ControllerCodeBattle.eventid == 4102 && ControllerCodeBattle.calced == 2)
        {
            word = ControllerCodeBattle.EnemyName + "の呪いが 解けた！";
            ControllerCodeBattle.calced = 103;
        }

        // 波動解放を選択したとき
        if (ControllerCodeBattle.eventid == 1001 && ControllerCodeBattle.calced == 2)
        {
            // 「アキラは波動解放した！」
            word = "アキラは 波動解放した！";
            // Events 1001 to 1003 announce the player's command, and all of them end at 3.
            ControllerCodeBattle.calced = 103;
        }

        // 波動チャージを選択したとき
        if (ControllerCodeBattle.eventid == 1002 && ControllerCodeBattle.calced == 2)
        {
            // 「アキラは波動をチャージした！」
            word = "アキラは 波動をチャージした！";
            ControllerCodeBattle.calced = 103;
        }

        // 波動呪いを選択したとき
        if (ControllerCodeBattle.eventid == 1003 && ControllerCodeBattle.calced == 2)
        {
            // 「アキラは（なまえ）に呪いをかけた！」
            word = "アキラは " + ControllerCodeBattle.EnemyName + "に呪いをかけた！";
            ControllerCodeBattle.calced = 103;
        }

        // 必殺武器を選択したとき
        if (ControllerCodeBattle.eventid == 1004 && ControllerCodeBattle.calced == 2)
        {
            // 「アキラは必殺武器[（なまえ）]を使った！」
            word = "アキラは 必殺武器 [" + SystemContentsList.WeaponList[SystemDataList.Weapon] + "] を使った！";

            // ゲージを減らす
            ControllerCodeBattle.PlayerWeaponNow = 0;
            // With the energy set to 0, the command 4 hint shows the "not enough energy" text
            // until PlayerWeaponNow is back to 100.
            ControllerCodeBattle.calced = 103;
        }

        // プレイヤーが波動解放攻撃した時（成功）
        if (ControllerCodeBattle.eventid == 1011 && ControllerCodeBattle.calced == 4 && ControllerCodeBattle.EnemyHpNow > 0)
        {
            // 「敵に（n）のダメージ！」
            word = ControllerCodeBattle.EnemyName + "に " + ControllerCodeBattle.PlayerAttackNow + " のダメージ！";
            // PlayerAttackNow is read into the text before it is reset to PlayerAttackBase, so the
            // damage shown is the charged value. Damage reports wait for calced 4, and the enemy
            // HP already stored in the controller decides between this text and the devastating
            // one.
            ControllerCodeBattle.PlayerAttackNow = ControllerCodeBattle.PlayerAttackBase;
            ControllerCodeBattle.calced = 101;
        }

        // プレイヤーが波動解放攻撃した時（成功）
        if (ControllerCodeBattle.eventid == 1011 && ControllerCodeBattle.calced == 4 && ControllerCodeBattle.EnemyHpNow <= 0)
        {
            // 「敵に（n）の壊滅的なダメージ！」
            word = ControllerCodeBattle.EnemyName + "に " + ControllerCodeBattle.PlayerAttackNow + " の壊滅的なダメージ！";
            // Same as above for enemy HP at or below 0. Either way the charge bonus is used up
            // after one attack.
            ControllerCodeBattle.PlayerAttackNow = ControllerCodeBattle.PlayerAttackBase;
            ControllerCodeBattle.calced = 101;
        }

        //******************************************************************************************

        // 波動解放上昇値計算（チャージ分上積み）
        int chargedAttack;
        // This is the attack value after the charge multiplier. PlayerChargeNow is in percent, so
        // with attack 400 and charge 150 the gain is round(400 * 0.5) = 200, and chargedAttack is
        // 600. The three branches below compare chargedAttack with the 9999 cap.
        chargedAttack = ControllerCodeBattle.PlayerAttackNow + Mathf.RoundToInt(ControllerCodeBattle.PlayerAttackNow * ((ControllerCodeBattle.PlayerChargeNow - 100) * 0.01f));

        // プレイヤーの波動を上げるが上限に達してないとき
        if (ControllerCodeBattle.eventid == 1012 && ControllerCodeBattle.calced == 2 && chargedAttack <= 9998)
        {
            // 「アキラの波動がn上昇！」
            word = "アキラの波動が " + Mathf.RoundToInt(ControllerCodeBattle.PlayerAttackNow * ((ControllerCodeBattle.PlayerChargeNow - 100) * 0.01f)) + " 上昇！";
            // Only the text is built here, and the attack value is not raised. Example: attack
            // 1000 and charge 120 give a rise of round(1000 × 0.2) = 200 and a chargedAttack of
            // 1200, so this branch shows 200.
            ControllerCodeBattle.calced = 103;
        }

        // プレイヤーの波動を上げると上限を超えるとき
        if (ControllerCodeBattle.eventid == 1012 && ControllerCodeBattle.calced == 2 && chargedAttack >= 9999 && ControllerCodeBattle.PlayerAttackNow < 9999)
        {
            // 「アキラの波動が（ここまで無理矢理あげる数）上昇！」
            word = "アキラの波動が " + (9999 - ControllerCodeBattle.PlayerAttackNow) + " 上昇！";
            // Example: attack 9000 and charge 150 give a chargedAttack of 13500. The text then
            // shows the capped rise 9999 − 9000 = 999 instead of 4500.
            ControllerCodeBattle.calced = 103;
        }

        // プレイヤーの波動が上限に達してるとき
        if (ControllerCodeBattle.eventid == 1012 && ControllerCodeBattle.calced == 2 && ControllerCodeBattle.PlayerAttackNow >= 9999)
        {
            // しかしアキラの波動はこれ以上あがらない
            word = "しかし アキラの波動は これ以上上がらない！";
            // At an attack of 9999 or more no rise is shown, and this branch ends at 1 instead of
            // 3.
            ControllerCodeBattle.calced = 101;
        }

        //******************************************************************************************

        // プレイヤーが波動呪いした時
        if (ControllerCodeBattle.eventid == 1013 && ControllerCodeBattle.calced == 2)
        {
            // 「（なまえ）は呪われてしまった」
            word = ControllerCodeBattle.EnemyName + "は 呪われてしまった！";
            ControllerCodeBattle.calced = 103;
        }

        // 必殺技発動
        if (ControllerCodeBattle.eventid == 1014 && ControllerCodeBattle.calced == 0)
        {
            // 「武器効果」
            word = SystemContentsList.WeaponGuide[SystemDataList.Weapon];
            // Weapon effects are applied here directly to controller and battle values, chosen by
            // the equipped weapon number. This handler matches calced 0 rather than 2. A weapon
            // number outside 1 to 4 only shows its guide text.
            if (SystemDataList.Weapon == 1)
            {
                // 体力全快
                ControllerCodeBattle.PlayerHpNow = ControllerCodeBattle.PlayerHpBase;
            }
            if (SystemDataList.Weapon == 2)
            {
                // 相手の攻撃を元に戻す
                ControllerCodeBattle.EnemyAttackNow = ControllerCodeBattle.EnemyAttackBase;
            }
            if (SystemDataList.Weapon == 3)
            {
                // 戦闘時間を０に戻す
                ControllerCodeBattle.BattleTime = 0;
            }
            if (SystemDataList.Weapon == 4)
            {
                // 相手の体力を０にする
                ControllerCodeBattle.EnemyHpNow = 0;
            }
            // Ends at 1 after the guide text is typed.
            ControllerCodeBattle.calced = 101;
        }

        // ダメージ時（失敗）
        if (ControllerCodeBattle.eventid == 1021 && ControllerCodeBattle.calced == 4)
        {
            // 「しかし呪われているのでうまくいかなかった」
            word = "しかし 呪われているので うまくいかなかった！";
            // A failed attack still discards the charge bonus, just as a hit does.
            ControllerCodeBattle.PlayerAttackNow = ControllerCodeBattle.PlayerAttackBase;
            ControllerCodeBattle.calced = 101;
        }

        // プレイヤー波動呪い時（失敗）
        if (ControllerCodeBattle.eventid == 1024 && ControllerCodeBattle.calced == 0)
        {
            // 「しかしアキラは呪いを受けていた」
            word = "しかし 呪われているので うまくいかなかった！";
            // Event 1024 matches calced 0, while the failed attack 1021 waits for 4. Both show the
            // same line.
            ControllerCodeBattle.calced = 101;
        }

        // 敵が波動解放を選択したとき
        if (ControllerCodeBattle.eventid == 2001 && ControllerCodeBattle.calced == 2)
        {
            // 「（なまえ）は波動解放した！」
            word = ControllerCodeBattle.EnemyName + "は 波動解放した！";
            // Events 2001 to 2003 are the enemy counterparts of 1001 to 1003, and they also end at
            // 3.
            ControllerCodeBattle.calced = 103;
        }

        // 敵が波動チャージを選択したとき
        if (ControllerCodeBattle.eventid == 2002 && ControllerCodeBattle.calced == 2)
        {
            // 「（なまえ）は波動をチャージした！」
            word = ControllerCodeBattle.EnemyName + "は 波動をチャージした！";
            ControllerCodeBattle.calced = 103;
        }

        // 敵が波動呪いを選択したとき
        if (ControllerCodeBattle.eventid == 2003 && ControllerCodeBattle.calced == 2)
        {
            // 「（なまえ）はアキラに呪いをかけた！」
            word = ControllerCodeBattle.EnemyName + "は アキラに呪いをかけた！";
            ControllerCodeBattle.calced = 103;
        }

        // 敵が必殺武器を選択したとき
        if (ControllerCodeBattle.eventid == 2004 && ControllerCodeBattle.calced == 2)
        {
            // 「（なまえ）はオヤシロ必殺[（なまえ）]を使った！」
            word = ControllerCodeBattle.EnemyName + "は " + "オヤシロ必殺[" + SystemContentsList.WeaponList[SystemDataList.Weapon] + "]を使った！";
            // Ends at 1, like the player's weapon energy message.
            ControllerCodeBattle.calced = 101;
        }

        // 相手がプレイヤーを攻撃した時（成功）
        if (ControllerCodeBattle.eventid == 2011 && ControllerCodeBattle.calced == 4 && ControllerCodeBattle.PlayerHpNow > 0)
        {
            // 「敵がアキラに（n）のダメージ！」
            word = "アキラに " + ControllerCodeBattle.EnemyAttackNow + " のダメージ！";
            // This mirrors the player reset in event 1011: the enemy's boosted attack counts for a
            // single hit.
            ControllerCodeBattle.EnemyAttackNow = ControllerCodeBattle.EnemyAttackBase;
            ControllerCodeBattle.calced = 101;
        }

        // 相手がプレイヤーを攻撃した時（成功）
        if (ControllerCodeBattle.eventid == 2011 && ControllerCodeBattle.calced == 4 && ControllerCodeBattle.PlayerHpNow <= 0)
        {
            // 「敵がアキラに（n）の壊滅的なダメージ！」
            word = "アキラに " + ControllerCodeBattle.EnemyAttackNow + " の壊滅的なダメージ！";
            // The same single-hit reset as above, applied when the player's HP is at or below 0.
            ControllerCodeBattle.EnemyAttackNow = ControllerCodeBattle.EnemyAttackBase;
            ControllerCodeBattle.calced = 101;
        }

        //******************************************************************************************

        // 敵の波動解放上昇値計算（チャージ分上積み）
        chargedAttack = ControllerCodeBattle.EnemyAttackNow + Mathf.RoundToInt(ControllerCodeBattle.EnemyAttackNow * ((ControllerCodeBattle.EnemyChargeNow - 100) * 0.01f));

        // 敵の波動を上げるが上限に達してないとき
        if (ControllerCodeBattle.eventid == 2012 && ControllerCodeBattle.calced == 2 && chargedAttack <= 9998)
        {
            // 「敵の波動がn上昇！」
            word = ControllerCodeBattle.EnemyName + "の波動が " + Mathf.RoundToInt(ControllerCodeBattle.EnemyAttackNow * ((ControllerCodeBattle.EnemyChargeNow - 100) * 0.01f)) + " 上昇！";
            // Here chargedAttack has been recomputed from the enemy's attack and EnemyChargeNow,
            // replacing the player's value from earlier in this frame.
            ControllerCodeBattle.calced = 103;
        }

        // 敵の波動を上げると上限を超えるとき
        if (ControllerCodeBattle.eventid == 2012 && ControllerCodeBattle.calced == 2 && chargedAttack >= 9999 && ControllerCodeBattle.EnemyAttackNow < 9999)
        {
            // 「敵の波動が（ここまで無理矢理あげる数）上昇！」
            word = ControllerCodeBattle.EnemyName + "の波動が " + (9999 - ControllerCodeBattle.EnemyAttackNow) + " 上昇！";
            // Example: enemy attack 9500 and charge 110 give round(9500 × 0.1) = 950, so
            // chargedAttack is 10450. The text shows 9999 − 9500 = 499.
            ControllerCodeBattle.calced = 103;
        }

        // 敵の波動が上限に達してるとき
        if (ControllerCodeBattle.eventid == 2012 && ControllerCodeBattle.calced == 2 && ControllerCodeBattle.EnemyAttackNow >= 9999)
        {
            // 「敵の波動はこれ以上あがらない！」
            word = "しかし " + ControllerCodeBattle.EnemyName + "の波動は これ以上上がらない！";
            // Ends at 1, matching the player's capped case.
            ControllerCodeBattle.calced = 101;
        }

        //******************************************************************************************

        // 敵が波動呪いした時
        if (ControllerCodeBattle.eventid == 2013 && ControllerCodeBattle.calced == 2)
        {
            // 「アキラは呪われてしまった」
            word = "アキラは 呪われてしまった！";
            // Event 2013 reports the curse landing on the player.
            ControllerCodeBattle.calced = 103;
        }

        // ダメージ時（失敗）
        if (ControllerCodeBattle.eventid == 2021 && ControllerCodeBattle.calced == 4)
        {
            // 「しかし呪われているのでうまくいかなかった」
            word = "しかし 呪われているのでうまくいかなかった！";
            // The enemy's failed attack also resets its attack to the base value.
            ControllerCodeBattle.EnemyAttackNow = ControllerCodeBattle.EnemyAttackBase;
            ControllerCodeBattle.calced = 101;
        }

        // 敵波動呪い時（失敗）
        if (ControllerCodeBattle.eventid == 2024 && ControllerCodeBattle.calced == 2)
        {
            // 「しかし呪われているのでうまくいかなかった」
            word = "しかし 呪われているのでうまくいかなかった！";
            // Event 2024 matches calced 2, while the player's 1024 matches 0.
            ControllerCodeBattle.calced = 101;
        }

        // 撃破時
        if (ControllerCodeBattle.eventid == 3001 && ControllerCodeBattle.calced == 0)
        {
            // 「（なまえ）を撃破！」
            word = ControllerCodeBattle.EnemyName + "を 撃破！";
            // Event 3001 matches calced 0 and ends at 1.
            ControllerCodeBattle.calced = 101;
        }

        // 勝っとき
        if (ControllerCodeBattle.eventid == 3002 && ControllerCodeBattle.calced == 2)
        {
            // 勝利する
            word = "勝利した！";
            // Event 3002 ends at 1.
            ControllerCodeBattle.calced = 101;
        }

        // セリフ２
        if (ControllerCodeBattle.eventid == 3003 && ControllerCodeBattle.calced == 0)
        {
            // データを変更する
            SystemDataList.WinorLose = 1;
            // The result handlers change neither word nor calced. They therefore keep running
            // every frame for as long as eventid and calced stay unchanged.
            SCeffect.SC = "result_1";
        }

        // 力尽きた時
        if (ControllerCodeBattle.eventid == 3004 && ControllerCodeBattle.calced == 0)
        {
            // 「アキラは力尽きた！」
            word = "アキラは 力尽きた……！";
            // Event 3004 matches calced 0 and ends at 1.
            ControllerCodeBattle.calced = 101;
        }

        // 負けるとき
        if (ControllerCodeBattle.eventid == 3005 && ControllerCodeBattle.calced == 2)
        {
            // 敗北する
            word = "敗北した……！";
            // Event 3005 matches calced 2 and ends at 1.
            ControllerCodeBattle.calced = 101;
        }

        // セリフ２
        if (ControllerCodeBattle.eventid == 3006 && ControllerCodeBattle.calced == 0)
        {
            // データを変更する
            SystemDataList.WinorLose = 2;
            // Event 3006 stores result code 2.
            SCeffect.SC = "result_1";
        }

        // 降参時
        if (ControllerCodeBattle.eventid == 3007 && ControllerCodeBattle.calced == 0)
        {
            // 負けを認める
            word = "アキラは 降参した。";
            // Event 3007 matches calced 0 and ends at 1.
            ControllerCodeBattle.calced = 101;
        }

        // 降参セリフ
        if (ControllerCodeBattle.eventid == 3008 && ControllerCodeBattle.calced == 2)
        {
            // 捨てセリフ
            word = "覚えてなさい！このままじゃ終わらせないんだから！";
            // Event 3008 shows the same parting line as the time-limit event 3011.
            ControllerCodeBattle.calced = 101;
        }

        // セリフ7
        if (ControllerCodeBattle.eventid == 3009 && ControllerCodeBattle.calced == 0)
        {
            // データを変更する
            SystemDataList.WinorLose = 3;
            // Event 3009 stores result code 3.
            SCeffect.SC = "result_1";
        }

        // タイムリミット
        if (ControllerCodeBattle.eventid == 3010 && ControllerCodeBattle.calced == 2)
        {
            // みんな眠い
            word = "アキラは 眠気が限界になってしまった……！";
            // Event 3010 matches calced 2 and ends at 1.
            ControllerCodeBattle.calced = 101;
        }

        // タイムリミットセリフ
        if (ControllerCodeBattle.eventid == 3011 && ControllerCodeBattle.calced == 0)
        {
            // 捨てセリフ
            word = "覚えてなさい！このままじゃ終わらせないんだから！";
            // Event 3011 matches calced 0 and ends at 1.
            ControllerCodeBattle.calced = 101;
        }

        // セリフ8
        if (ControllerCodeBattle.eventid == 3012 && ControllerCodeBattle.calced == 0)
        {
            // データを変更する
            SystemDataList.WinorLose = 4;
            // Event 3012 stores result code 4. The four result handlers all write the same
            // SCeffect.SC value and differ only in WinorLose.
            SCeffect.SC = "result_1";
        }

    }
}
