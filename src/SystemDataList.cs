/*
 * Holds the game state as static fields, so the values stay in place across scene loads for as
 * long as the program runs. SystemDataStart fills them, and other code reads and updates them
 * through the class name; an attached instance carries no data of its own.
 */
using UnityEngine;

public class SystemDataList : MonoBehaviour {
	
	/// <summary>
	/// Nine slots, each given a fixed starting value by SystemDataStart.
	/// </summary>
	public static int[] Shop = new int[9];
	/// <summary>
	/// These three arrays are sized from SystemContentsList's lists when this class is first
	/// initialized, so index i lines up with entry i of the matching list; SystemDataStart sets
	/// index 0 to 1 and all others to 0.
	/// </summary>
	public static int[] BuddyGet = new int[SystemContentsList.BuddyList.Length];
	public static int[] GateGet = new int[SystemContentsList.GateList.Length];
	public static int[] WeaponGet = new int[SystemContentsList.WeaponList.Length];

	public static int WinorLose;		//勝ち負け
	public static int WinLevel;		//どれだけ圧勝したか(ターン数×プレイヤー残HP÷残ターン数余裕時間)

	/// <summary>
	/// Day 0 means no game data exists yet: SystemDataStart initializes everything only in that
	/// case, and SystemDataZero writes 0 back to start over.
	/// </summary>
	public static int Day;		//通算の日数
	public static int Story;		//ストーリー進行度

	public static int Money;		//所持金

	public static int PlayTime;		//プレイ時間

	public static int TrainLeft;	//修行の残り回数

	public static int Buddy1;	//どのバディか
	public static int Buddy2;	//A以降、貯まった好感度
	public static int Gate;
	public static int Weapon;
	public static int Popular1;
	public static int Popular2;

	public static int PlayerHpBase;	//Xx
	public static int PlayerAttackBase;
	public static int PlayerChargeBase;
	public static int PlayerSpeedBase;
	public static int PlayerRecoverBase;

	public static int Divine1;	//XC
	public static int Divine2;
	public static int Divine3;	//XZ
	public static int Divine4;
	public static int Divine5;	//YC
	public static int Divine6;

	public static int Negai1;
	public static int Negai2;
	public static int Negai3;
	public static int Negai4;
	public static int Negai5;

	public static int Negai1end;
	public static int Negai2end;
	public static int Negai3end;
	public static int Negai4end;
	public static int Negai5end;

	public static int Uwasa1;
	public static int Uwasa2;
	public static int Uwasa3;
	public static int Uwasa4;
	public static int Uwasa5;
	public static int Uwasa6;
	public static int Uwasa7;

	public static int SppWin;	//SのPPが1以上で勝利した回数
	public static int SpWin;	//Sのチャージ率が5割以上で勝利した回数
	public static int SWin;	//ただの勝利回数

	public static int ShopIsNew;
	public static int EquipIsNew;
	public static int TrainIsNew;

	public static int TotalTurns;	//総筆数
	public static int TotalTrains;	//総修行回数

}
