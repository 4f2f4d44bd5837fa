/*
 * Runs a turn-based battle as a step machine. Start copies the player's stats from SystemDataList,
 * and takes the enemy's stats, name and starting BattleTime from the SystemContentsList.EnemyPrice
 * row chosen by SystemDataList.Story. Update advances only on frames where line differs from
 * lastline. Each advance rewrites phase and eventid through a fixed order of checks: opening
 * events, defeat and escape chains, turn order, each side's action events, round-end flags and the
 * time limit. Because the checks run in that order within one step, a later check can overwrite
 * the eventid an earlier one set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControllerCodeBattle : MonoBehaviour {

	public int selected; //マウスカーソル
	public int phase; //phase
	/// <summary>
	/// Ranges group eventid: 1xxx are player actions, 2xxx enemy actions, 3xxx battle-end chains,
	/// 4xxx opening and round-end events, and small values such as 1 and 2 mark round starts.
	/// </summary>
	public int eventid; //表示の順番
	
	public int calced; //計算結果
	public int line; //行数
	/// <summary>
	/// Update acts only when line differs from lastline and then copies line here, so each new
	/// value of line yields one step.
	/// </summary>
	public int lastline; //前の行数
	
	public int PlayerCommand; //コマンド
	public int EnemyCommand; //コマンド
	public int AiCount; //コマンドのAIのカウント変数

	public int PlayerHpBase;
	public int PlayerAttackBase;
	public int PlayerChargeBase;
	public int PlayerSpeedBase;
	public int PlayerRecoverBase;
	public int PlayerHpNow;
	public int PlayerAttackNow;
	public int PlayerChargeNow;
	public int PlayerSpeedNow;
	public int PlayerRecoverNow;
	public int PlayerWeaponNow; //武装ありの変数
	public int EnemyHpBase; //敵のHP
	public int EnemyAttackBase; //敵の一撃防御
	public int EnemyChargeBase; //敵のチャージ
	public int EnemySpeedBase; //敵の素早さ
	public int EnemyHpNow; //敵のHP現在
	public int EnemyAttackNow; //敵の一撃防御現在
	public int EnemyChargeNow; //敵のチャージ現在
	public int EnemySpeedNow; //敵の素早さ現在
	public string EnemyName; //敵の名前
	
	public int PlayerCantCause; //チャージが足りない
	public int EnemyCantCause;
	
	/// <summary>
	/// A value of 1 sends fight and talk events to 1021 and 1024 and raises 4101 in phase 6; 0
	/// takes the 1011 and 1014 branches.
	/// </summary>
	public int PlayerCaused; //チャージ成功
	public int EnemyCaused;
	
	/// <summary>
	/// Starts from column 4 of the enemy row and rises by one per finished round with both commands
	/// set, stopping at 24, which starts the time-out chain except in Story 1; a start of 20 allows
	/// four such rounds.
	/// </summary>
	public int BattleTime; //戦闘時間フラグ

	void Start ()
	{
		selected = 0;
		phase = 1;
		eventid = 0;
		
		calced = 0;
		line = 1;
		lastline = 0;
		
		PlayerCommand = 0; //プレイヤーのコマンド
		EnemyCommand = 0;
		
		PlayerHpBase = SystemDataList.PlayerHpBase;
		PlayerAttackBase = SystemDataList.PlayerAttackBase;
		PlayerChargeBase = SystemDataList.PlayerChargeBase;
		PlayerSpeedBase = SystemDataList.PlayerSpeedBase;
		PlayerRecoverBase = SystemDataList.PlayerRecoverBase;
		
		PlayerHpNow = SystemDataList.PlayerHpBase;
		PlayerAttackNow = SystemDataList.PlayerAttackBase;
		PlayerChargeNow = SystemDataList.PlayerChargeBase;
		PlayerSpeedNow = SystemDataList.PlayerSpeedBase;
		PlayerRecoverNow = SystemDataList.PlayerRecoverBase;
		PlayerWeaponNow = 0;
		
		// Columns 0 to 3 of the Story row are HP, attack, charge and speed, so Story must be a
		// valid row index.
		EnemyHpBase = SystemContentsList.EnemyPrice[SystemDataList.Story,0];
		EnemyAttackBase = SystemContentsList.EnemyPrice[SystemDataList.Story,1];
		EnemyChargeBase = SystemContentsList.EnemyPrice[SystemDataList.Story,2];
		EnemySpeedBase = SystemContentsList.EnemyPrice[SystemDataList.Story,3];
		
		EnemyHpNow = EnemyHpBase;
		EnemyAttackNow = EnemyAttackBase;
		EnemyChargeNow = EnemyChargeBase;
		EnemySpeedNow = EnemySpeedBase;
		EnemyName = SystemContentsList.EnemyName[SystemDataList.Story];
		
		PlayerCantCause = 0;
		EnemyCantCause = 0;
		PlayerCaused = 0;
		EnemyCaused = 0;
		
		BattleTime = SystemContentsList.EnemyPrice[SystemDataList.Story,4];
	}

	void Update ()
	{
		//  デバッグ用表示
		Debug.Log("DAY "+SystemDataList.Day+" STORY "+SystemDataList.Story+" マウスカーソル "+selected+" P選択 "+PlayerCommand+" E選択 "+EnemyCommand+" Phase "+phase+" イベントID "+eventid+" Line "+line);
		
		//phaseが0以上の時
		if(phase >= 0)
		{
			//行数の表示(lastlineとlineが違う行数)
			if(lastline != line)
			{
				selected = 0;
				calced = 0;
				
				lastline = line; //前の行数を変数に入力
		
			//  敵のコスト処理
				if(PlayerCommand == 0 && EnemyCommand == 0 && eventid == 0){eventid = 1;} //エネミーコスト
				else if(PlayerCommand == 0 && EnemyCommand == 0 && eventid < 4001 && SystemDataList.Buddy1 != 0){eventid = 4001;}
				else if(PlayerCommand == 0 && EnemyCommand == 0 && eventid < 4002 && SystemDataList.Buddy2 != 0){eventid = 4002;}
				else if(PlayerCommand == 0 && EnemyCommand == 0 && eventid < 4003 && SystemDataList.Gate != 0){eventid = 4003;}
				else if(PlayerCommand == 0 && EnemyCommand == 0 && eventid < 4004 && SystemDataList.Weapon != 0){eventid = 4004;}
				else if(PlayerCommand == 0 && EnemyCommand == 0)
				{
					eventid = 0;
					phase = 6;
				}
				
			//  終了処理
				if(EnemyHpNow <= 0 && eventid != 3001 && eventid != 3002){eventid = 3001;}
				else if(eventid == 3001){eventid = 3002;}
				else if(eventid == 3002){eventid = 3003;}
				
				if(PlayerHpNow <= 0 && eventid != 3004 && eventid != 3005){eventid = 3004;}
				else if(eventid == 3004){eventid = 3005;}
				else if(eventid == 3005){eventid = 3006;} //戦闘終了メッセージ
				
				// Charge-shortage flags are cleared on every step spent in phase 1.
				if(phase == 1)
				{
					PlayerCantCause = 0;
					EnemyCantCause = 0;
				}
				
			//  逃げ処理
				if(PlayerCommand == 6 && eventid != 3007 && eventid != 3008){eventid = 3007;}
				else if(eventid == 3007){eventid = 3008;}
				else if(eventid == 3008){eventid = 3009;} //戦闘終了メッセージ
				
			//  phase判定
				//Phase1
				if(PlayerCommand != 0 && PlayerCommand != 3 && EnemyCommand != 0 && EnemyCommand != 3 && PlayerSpeedNow >= EnemySpeedNow && phase == 1 && eventid == 0){eventid = 0; phase = 2;}
				else if(PlayerCommand != 0 && PlayerCommand != 3 && EnemyCommand != 0 && EnemyCommand != 3 && PlayerSpeedNow < EnemySpeedNow && phase == 1 && eventid == 0){eventid = 0; phase = 4;}
				else if(PlayerCommand == 3 && EnemyCommand != 0 && EnemyCommand != 3 && phase == 1 && eventid == 0){eventid = 0; phase = 2;}
				else if(PlayerCommand != 0 && PlayerCommand != 3 && EnemyCommand == 3 && phase == 1 && eventid == 0){eventid = 0; phase = 4;}
				else if(PlayerCommand == 3 && EnemyCommand == 3 && phase == 1 && eventid == 0){eventid = 0; phase = 2;}
				
				//Phase2:主人公->敵の順番
				if(phase == 2 && eventid >= 1011 && eventid <= 1999){eventid = 0; phase = 5;}
				
				//Phase4:敵->主人公の順番
				if(phase == 4 && eventid >= 2011 && eventid <= 2999){eventid = 0; phase = 3;}
				
				//Phase3:phase4の後に主人公が動く
				if(phase == 3 && eventid >= 1011 && eventid <= 1999){eventid = 0; phase = 6;}
				
				//Phase5:phase2の後に敵が動く
				if(phase == 5 && eventid >= 2011 && eventid <= 2999){eventid = 0; phase = 6;}
				
			//  イベント判定
				//Phase2～3までの主人公時の各イベント
				if(phase >= 2 && phase <= 3 && PlayerCommand == 1 && eventid == 0) //戦う
					{eventid = 1001;}
				else if(phase >= 2 && phase <= 3 && PlayerCommand == 2 && eventid == 0) //回復
					{eventid = 1002;}
				else if(phase >= 2 && phase <= 3 && PlayerCommand == 3 && eventid == 0) //構え
					{eventid = 1003;}
				else if(phase >= 2 && phase <= 3 && PlayerCommand == 4 && eventid == 0) //会話
					{eventid = 1004;}
				else if(phase >= 2 && phase <= 3 && eventid == 1001 && PlayerCaused == 0) //戦う：チャージ足りた時
					{eventid = 1011;}
				else if(phase >= 2 && phase <= 3 && eventid == 1002) //回復
					{eventid = 1012;}
				else if(phase >= 2 && phase <= 3 && eventid == 1003) //構え
					{eventid = 1013;}
				else if(phase >= 2 && phase <= 3 && eventid == 1004 && PlayerCaused == 0) //会話：進まない
					{eventid = 1014;}
				else if(phase >= 2 && phase <= 3 && eventid == 1001 && PlayerCaused == 1) //戦う：チャージ足りなかった時
					{eventid = 1021;}
				else if(phase >= 2 && phase <= 3 && eventid == 1004 && PlayerCaused == 1) //会話：やっぱり無理だった
					{eventid = 1024;}
					
				//Phase4～5までの敵時の各イベント
				if(phase >= 4 && phase <= 5 && EnemyCommand == 1 && eventid == 0) //戦う
					{eventid = 2001;}
				else if(phase >= 4 && phase <= 5 && EnemyCommand == 2 && eventid == 0) //回復
					{eventid = 2002;}
				else if(phase >= 4 && phase <= 5 && EnemyCommand == 3 && eventid == 0) //構え
					{eventid = 2003;}
				else if(phase >= 4 && phase <= 5 && EnemyCommand == 4 && eventid == 0) //会話
					{eventid = 2004;}
				else if(phase >= 4 && phase <= 5 && eventid == 2001 && EnemyCaused == 0) //戦う：チャージ足りた時
					{eventid = 2011;}
				else if(phase >= 4 && phase <= 5 && eventid == 2002) //回復
					{eventid = 2012;}
				else if(phase >= 4 && phase <= 5 && eventid == 2003) //構え
					{eventid = 2013;}
				else if(phase >= 4 && phase <= 5 && eventid == 2004 && EnemyCaused == 0) //会話：進ませない
					{eventid = 2014;}
				else if(phase >= 4 && phase <= 5 && eventid == 2001 && EnemyCaused == 1) //戦う：チャージ足りなかった時
					{eventid = 2021;}
				
				//Phase6の各条件
				if(phase == 6 && PlayerCaused == 1){eventid = 4101;} //主人公：足りない
				else if(phase == 6 && EnemyCaused == 1){eventid = 4102;} //敵：足りない
				else if(phase == 6 && eventid == 4101 || phase == 6 && eventid == 4102){eventid = 0;}
				
				//Phase7 戦闘時間経過
				if(phase == 6 && eventid == 0) //phase6（行動終了）でイベント判定が0の時
				{
					// At most 23 before incrementing keeps the counter from passing 24.
					if(PlayerCommand != 0 && EnemyCommand != 0 && BattleTime <= 23){BattleTime ++;}
					if(SystemDataList.Story == 1 || SystemDataList.Story == 8 || SystemDataList.Story == 16){eventid = 2;}
					else if(BattleTime < 24){eventid = 2;}
				}
				// Story 1 never times out, and in Stories 8 and 16 this overrides the eventid 2
				// just set. In Story 5 at 23, the counter becomes 24, eventid stays 0, and this
				// line sets 3010.
				if(BattleTime == 24 && eventid != 3010 && eventid != 3011 && SystemDataList.Story != 1){eventid = 3010;} //戦闘終了：時間切れ
				else if(eventid == 3010){eventid = 3011;}
				else if(eventid == 3011){eventid = 3012;}
			}
		}

	}
}
