/*
 * Drives battle_1 through a Play session, checking the text its commands print and the fields of
 * the battle controller and SystemDataList. Fight fixes the player's stats and sets the story, so
 * each case starts from the same numbers. A case then sets fields such as PlayerHpNow directly to
 * reach the state it needs in one turn. The tests tell outcomes apart by SystemDataList.WinorLose:
 * 1 for a win, 2 for a loss, 3 for a surrender and 4 for a time-out.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>A battle to its result, surrender and time-out.</summary>
public class BattleTests
{
	static ControllerCodeBattle Battle => Play.Battle;

	/// <summary>A battle_1 of the given story, played up to the first choice of command.</summary>
	static Play Fight(int story, Action setUp = null)
	{
		Play play = new Play(start: "battle_1", setUp: () =>
		{
			SystemDataList.Day = 1;
			SystemDataList.Story = story;
			SystemDataList.PlayerHpBase = 120;
			SystemDataList.PlayerAttackBase = 8;
			SystemDataList.PlayerChargeBase = 250;
			SystemDataList.PlayerSpeedBase = 1;
			SystemDataList.BuddyGet[0] = SystemDataList.GateGet[0] = SystemDataList.WeaponGet[0] = 1;
			// setUp runs after the fixed values, so a case can override any of them.
			setUp?.Invoke();
		});
		play.Turn("Next");
		return play;
	}

	[Fact]
	public void AStoryOneBattleWonAtFullHpEndsInResultWithTheTopGrade()
	{
		using Play play = new Play();
		// Goes from the title through a new game and a skipped talk into the battle.
		string printed = play.Do("wait 0.5", "click NewGame", "wait 1", "click Skip", "wait 1", "show");
		Assert.Contains("scene battle_1", printed);
		Assert.Contains("audio Music: battle0 volume 1", printed);
		Assert.Contains("text InfoText: こんにゃくブタが襲ってくる！", play.Do("wait 0.5", "show"));
		play.Turn("Next");
		Assert.Equal((0, 120, 120, 8), (Battle.phase, Battle.PlayerHpNow, Battle.EnemyHpNow, Battle.EnemyAttackNow));

		play.Turn("Charge");
		Assert.Contains("sprite Font21: 2\nsprite Font22: 0\n", play.Do("show"));
		// EnemyAttackNow rises from 8 to 20 after the charge, while Font21 and Font22 show 2 and
		// 0.
		Assert.Equal(20, Battle.EnemyAttackNow);

		play.Turn("Curse");
		Assert.Equal((120, 8, 1), (Battle.PlayerHpNow, Battle.EnemyAttackNow, Battle.PlayerCantCause));
		// A second Curse click leaves phase at 0, so no new turn begins.
		play.Do("click Curse", "wait 0.5");
		Assert.Equal(0, Battle.phase);

		play.Turn("Charge");
		play.Turn("Curse");
		play.Turn("Charge");
		// Two charges with a curse between raise attack from 8 to 125 while HP stays at 120. One
		// attack then beats the foe's 120 HP at full health, which gives grade 1.
		Assert.Equal((120, 125), (Battle.PlayerHpNow, Battle.PlayerAttackNow));
		printed = play.Turn("Attack");
		Assert.Contains("text InfoText: こんにゃくブタに 125 の壊滅的なダメージ！", printed);
		Assert.Contains("text InfoText: こんにゃくブタを 撃破！", printed);
		Assert.Contains("sprite Font45: grade1", printed);
		Assert.Contains("audio Music: battle1 volume 1", printed);
		Assert.Contains("scene result_1", printed);
		Assert.Equal((1, 1, 1), (SystemDataList.WinorLose, SystemDataList.WinLevel, SystemDataList.SppWin));
	}

	[Fact]
	public void AnAttackLowersTheFoesHpDigitsAndBar()
	{
		using Play play = Fight(1);
		string printed = play.Do("click Attack", "wait 0.5", "show");
		Assert.Contains("text InfoText: アキラは 波動解放した！", printed);
		printed = play.Do("click Next", "wait 1.5", "show");
		Assert.Contains("text InfoText: こんにゃくブタに 8 のダメージ！", printed);
		// 8 off the foe's 120 leaves 112, which the three digit fonts show.
		Assert.Contains("sprite Font11: 1\nsprite Font12: 1\nsprite Font13: 2\n", printed);
		Assert.Equal(119 / 128f, GameObject.Find("Font44").transform.localScale.x);
	}

	/// <summary>
	/// An enemy with HP 5 falls to one attack of 8. 31 HP left gives grade 2 and 30 gives grade 3,
	/// and only the matching win counter becomes 1.
	/// </summary>
	[Theory]
	[InlineData(31, 2)]
	[InlineData(30, 3)]
	public void TheGradeFollowsTheHpLeft(int hp, int grade)
	{
		using Play play = Fight(1);
		Battle.PlayerHpNow = hp;
		Battle.EnemyHpNow = 5;
		play.Turn("Attack");
		Assert.Equal(grade, SystemDataList.WinLevel);
		Assert.Equal(new[] { 0, grade == 2 ? 1 : 0, grade == 3 ? 1 : 0 }, new[] { SystemDataList.SppWin, SystemDataList.SpWin, SystemDataList.SWin });
	}

	[Fact]
	public void ADefeatEndsInResultAsALoss()
	{
		using Play play = Fight(2);
		play.Turn("Attack");
		// With HP at 30, the next exchange ends in defeat.
		Battle.PlayerHpNow = 30;
		string printed = play.Turn("Attack");
		Assert.Contains("text InfoText: アキラは 力尽きた……！", printed);
		Assert.Contains("text InfoText: 敗北した……！", printed);
		Assert.Contains("audio Music: battle2 volume 1", printed);
		Assert.Contains("scene result_1", printed);
		Assert.Equal(2, SystemDataList.WinorLose);
	}

	[Fact]
	public void TheWeaponRestoresHpWhenItsGaugeIsFull()
	{
		using Play play = Fight(1, () => { SystemDataList.Weapon = 1; SystemDataList.WeaponGet[1] = 1; });
		Battle.PlayerHpNow = 50;
		play.Do("click Weapon", "wait 0.5");
		// With the gauge below full, the weapon click starts nothing; at 100 the weapon restores
		// HP to 120 and empties the gauge.
		Assert.Equal(0, Battle.phase);
		Battle.PlayerWeaponNow = 100;
		string printed = play.Do("click Weapon", "wait 2", "show") + play.Do("click Next", "wait 0.5", "show");
		Assert.Contains("text InfoText: アキラは 必殺武器 [モルヒネミスト] を使った！", printed);
		Assert.Contains("text InfoText: " + SystemContentsList.WeaponGuide[1], printed);
		Assert.Equal(120, Battle.PlayerHpNow);
		Assert.Equal(0, Battle.PlayerWeaponNow);
	}

	/// <summary>
	/// A tenth is added each turn: 8500 becomes 9350, and 9500 would become 10450 but stops at
	/// 9999.
	/// </summary>
	[Theory]
	[InlineData(8500, 9350)]
	[InlineData(9500, 9999)]
	public void GateThreeRaisesAttackATenthEachTurnUpToTheCap(int attack, int raised)
	{
		using Play play = Fight(1, () => { SystemDataList.Gate = 3; SystemDataList.GateGet[3] = 1; });
		Battle.PlayerAttackNow = attack;
		play.Turn("Curse");
		Assert.Equal(raised, Battle.PlayerAttackNow);
	}

	[Fact]
	public void SurrenderAsksFirstAndEndsInResult()
	{
		using Play play = Fight(2);
		string printed = play.Do("click Surrender", "wait 0.1", "show");
		Assert.Equal(-1, Battle.phase);
		Assert.Contains("sprite Confirm: Confirm", printed);
		Assert.Contains("sprite Cancel: Cancel", printed);
		play.Do("click Cancel", "wait 0.1");
		Assert.Equal(0, Battle.phase);

		// Confirm is clicked in the frame right after Surrender, with no wait between.
		printed = play.Do("click Surrender", "click Confirm", "wait 0.5", "show");
		Assert.Contains("text InfoText: アキラは 降参した。", printed);
		printed = play.Do("click Next", "wait 0.5", "show");
		Assert.Contains("text InfoText: 覚えてなさい！このままじゃ終わらせないんだから！", printed);
		Assert.Contains("scene result_1", play.Do("click Next", "wait 1"));
		Assert.Equal(3, SystemDataList.WinorLose);
	}

	[Fact]
	public void SurrenderIsHiddenAndIdleInStoryOne()
	{
		using Play play = Fight(1);
		// Show lists only sprites with alpha above zero, so the Surrender button is not visible.
		Assert.DoesNotContain("sprite Surrender", play.Do("show"));
		play.Do("click Surrender", "wait 0.1");
		Assert.Equal(0, Battle.phase);
	}

	[Fact]
	public void TheTwentyFourthTurnEndsTheBattleAsATimeOut()
	{
		using Play play = Fight(2);
		// At 23 the next turn is the twenty-fourth, which ends story 2 as a time-out.
		Battle.BattleTime = 23;
		string printed = play.Turn("Charge");
		Assert.Contains("text InfoText: アキラは 眠気が限界になってしまった……！", printed);
		Assert.Contains("scene result_1", printed);
		Assert.Equal(4, SystemDataList.WinorLose);
	}

	[Fact]
	public void StoryOneHasNoTimeLimit()
	{
		using Play play = Fight(1);
		Battle.BattleTime = 23;
		play.Turn("Charge");
		// In story 1 the count passes 24 and the battle goes on at phase 0.
		Assert.Equal((24, 0), (Battle.BattleTime, Battle.phase));
		Assert.Equal(0, SystemDataList.WinorLose);
	}
}
