/*
 * Builds a fresh game state in SystemDataList when a scene holding this component awakes and Day
 * is still 0. Scenes loaded later keep the existing data because Day is no longer 0. Once
 * SystemDataZero sets Day back to 0, the next Awake rebuilds everything from scratch, starting the
 * story at the StartStory value set on this component.
 */
using UnityEngine;

public class SystemDataStart : MonoBehaviour {

	public int StartStory;	//どのストーリーから始めるか

	public static int PlayerHpBase_Max;
	public static int PlayerAttackBase_Max;
	public static int PlayerChargeBase_Max;

	// Use this for initialization
	void Awake () {
		//SystemDataListにまだデータが登録されていない場合(ゲーム開始時のみ)
		if (SystemDataList.Day == 0) {
		
			// Setting Day to 1 marks the data as initialized, so any later Awake of this component
			// leaves it untouched.
			SystemDataList.Day 			= 1;			//通算の日数
			SystemDataList.Story 		= StartStory;			//ストーリー進行度
			SystemDataList.Money		= 0;			//所持金
			SystemDataList.PlayTime		= 0;			//プレイ時間
			SystemDataList.TrainLeft	= 0;			//修行回数

			// Shop always has nine slots, so these nine assignments fill all of them.
			SystemDataList.Shop[0]		= 1;			//買える物リスト
			SystemDataList.Shop[1]		= 2;
			SystemDataList.Shop[2]		= 3;
			SystemDataList.Shop[3]		= 4;
			SystemDataList.Shop[4]		= 5;
			SystemDataList.Shop[5]		= 1;
			SystemDataList.Shop[6]		= 2;
			SystemDataList.Shop[7]		= 1;
			SystemDataList.Shop[8]		= 2;
			SystemDataList.ShopIsNew	= 1;

			SystemDataList.Buddy1		= 0;			//どのバディが
			SystemDataList.Buddy2		= 0;			//A以降、貯まった好感度
			SystemDataList.Gate		= 0;
			SystemDataList.Weapon		= 0;
			SystemDataList.Popular1		= 0;
			SystemDataList.Popular2		= 0;

			SystemDataList.PlayerHpBase			= 120;		//Xx
			SystemDataList.PlayerAttackBase			= 8;
			SystemDataList.PlayerChargeBase			= 250;
			SystemDataList.PlayerSpeedBase			= 1;
			SystemDataList.PlayerRecoverBase		= 10;

			SystemDataList.Divine1 = 0;			//XC
			SystemDataList.Divine2 = 0;
			SystemDataList.Divine3 = 0;			//XZ
			SystemDataList.Divine4 = 0;
			SystemDataList.Divine5 = 0;			//YC
			SystemDataList.Divine6 = 0;

			SystemDataList.Negai1 = 0;
			SystemDataList.Negai2 = 0;
			SystemDataList.Negai3 = 0;
			SystemDataList.Negai4 = 0;
			SystemDataList.Negai5 = 0;

			SystemDataList.Negai1end = 0;
			SystemDataList.Negai2end = 0;
			SystemDataList.Negai3end = 0;
			SystemDataList.Negai4end = 0;
			SystemDataList.Negai5end = 0;

			SystemDataList.Uwasa1 = 0;
			SystemDataList.Uwasa2 = 0;
			SystemDataList.Uwasa3 = 0;
			SystemDataList.Uwasa4 = 0;
			SystemDataList.Uwasa5 = 0;
			SystemDataList.Uwasa6 = 0;
			SystemDataList.Uwasa7 = 0;

			//入手済みバディリストの初期化
			for (int i = 0; i < SystemContentsList.BuddyList.Length; i++) {
				SystemDataList.BuddyGet[i]	= 0;
			}
			//入手済みゲートリストの初期化
			for (int i = 0; i < SystemContentsList.GateList.Length; i++) {
				SystemDataList.GateGet[i]	= 0;
			}
			//入手済み武器リストの初期化
			for (int i = 0; i < SystemContentsList.WeaponList.Length; i++) {
				SystemDataList.WeaponGet[i]	= 0;
			}

			//最初に持っている物リストの割り当て
			SystemDataList.BuddyGet[0] = 1;
			SystemDataList.GateGet[0] = 1;
			SystemDataList.WeaponGet[0] = 1;

			SystemDataList.SppWin = 0;
			SystemDataList.SpWin = 0;
			SystemDataList.SWin = 0;

			SystemDataList.TotalTurns = 0;
			SystemDataList.TotalTrains = 0;

		}
	}
}
