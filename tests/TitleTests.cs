/*
 * Three classes test the title screen, a new game and every scene. The title shows help, credits
 * and total play time summed from all save slots. A new game resets the state behind a wipe. A
 * click spark snaps to a grid, and play time counts outside the title.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Title screen, new game, scene wipe, click spark and play time.</summary>
public class TitleTests
{
	[Fact]
	public void TitleShowsVersionHelpCreditsAndTotalPlayTime()
	{
		string prefs = Path.GetTempFileName();
		// 3600 + 120 + 5 = 3725 seconds, shown as digits 01 02 05.
		File.WriteAllLines(prefs, new[] { "PlayTime1 3600", "PlayTime2 120", "PlayTime3 5" });
		using Play play = new Play(prefs);

		string screen = play.Do("wait 0.5", "show");
		Assert.Contains("text InfoText: " + SystemContentsList.Version, screen);
		Assert.Contains("sprite TotalTime4100000: 0\nsprite TotalTime4010000: 1\nsprite TotalTime4001000: 0\nsprite TotalTime4000100: 2\nsprite TotalTime4000010: 0\nsprite TotalTime4000001: 5\n", screen);
		Assert.Contains("text InfoText: 最初から開始します。", play.Do("point NewGame", "show"));
		Assert.Contains("text InfoText: 続きから開始します。", play.Do("point Continue", "show"));

		screen = play.Do("click Credits", "show");
		Assert.Contains("sprite Background: credits", screen);
		Assert.Contains("text TitleText2: \\n-Game by-\\n", screen);
		Assert.Contains("text TitleText3: \\n\\n\\n\\n\\n\\n\\n\\nCopyright (C)2016 ", screen);

		// Back hides every credits text and restores the version line.
		screen = play.Do("click Back", "show");
		Assert.Contains("sprite Background: title", screen);
		Assert.Contains("text InfoText: " + SystemContentsList.Version, screen);
		Assert.DoesNotContain("TitleText", screen);
		File.Delete(prefs);
	}
}

public class NewGameTests
{
	[Fact]
	public void NewGameWipesIntoTalkWithAFreshStateEvenAfterAPlayedGame()
	{
		using Play play = new Play(setUp: () =>
		{
			SystemDataList.Day = 7;
			SystemDataList.Story = 4;
			SystemDataList.Money = 999;
			SystemDataList.PlayerHpBase = 200;
			SystemDataList.BuddyGet[3] = 1;
			SystemDataList.Gate = 2;
		});
		// Waking the title already clears the loaded state; Day goes from 7 to 0.
		play.Do("wait 0.5");
		Assert.Equal(0, SystemDataList.Day);

		// At 0.25 s the wipe covers the screen without loading. At 0.5 s talk_1 loads with the
		// wipe1 frame, which is gone 0.5 s later.
		string screen = play.Do("click NewGame", "wait 0.25", "show");
		Assert.DoesNotContain("scene talk_1", screen);
		Assert.Contains("sprite Wipe: wipe", screen);
		Assert.Contains("scene talk_1", play.Do("wait 0.25"));
		Assert.Contains("sprite Wipe: wipe1", play.Do("show"));
		Assert.DoesNotContain("sprite Wipe", play.Do("wait 0.5", "show"));

		// A new game starts at day and story 1 with base stats 120, 8, 250, 1, 10 and only the
		// first buddy, gate and weapon owned.
		Assert.Equal((1, 1, 0, 0), (SystemDataList.Day, SystemDataList.Story, SystemDataList.Money, SystemDataList.PlayTime));
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 1, 2, 1, 2 }, SystemDataList.Shop);
		Assert.Equal(1, SystemDataList.ShopIsNew);
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0 }, SystemDataList.BuddyGet);
		Assert.Equal(new[] { 1, 0, 0, 0, 0 }, SystemDataList.GateGet);
		Assert.Equal(new[] { 1, 0, 0 }, SystemDataList.WeaponGet);
		Assert.Equal((0, 0, 0), (SystemDataList.Buddy1, SystemDataList.Gate, SystemDataList.Weapon));
		Assert.Equal((120, 8, 250, 1, 10), (SystemDataList.PlayerHpBase, SystemDataList.PlayerAttackBase, SystemDataList.PlayerChargeBase, SystemDataList.PlayerSpeedBase, SystemDataList.PlayerRecoverBase));
	}
}

public class EveryScene
{
	[Fact]
	public void AClickShowsTheSparkOnTheGridAndPlayTimeCountsOutsideTheTitle()
	{
		using Play play = new Play();
		// Three seconds on the title leave PlayTime at 0.
		play.Do("wait 3");
		Assert.Equal(0, SystemDataList.PlayTime);

		play.Do("click Continue");
		GameObject spark = GameObject.Find("Spark");
		Vector3 button = GameObject.Find("Continue").transform.position;
		// The spark snaps to a 1/16 grid by subtracting the remainder: x 1.3 gives 1.3 − 0.05 =
		// 1.25. Negative positions move toward zero.
		Assert.Equal(((float)(button.x - button.x % 0.0625f), (float)(button.y - button.y % 0.0625f)), (spark.transform.position.x, spark.transform.position.y));
		Assert.Contains("sprite Spark: spark0", play.Do("show"));
		// The spark runs from spark0 to spark6 over 0.09375 s and disappears by 0.125 s.
		Assert.Contains("sprite Spark: spark6", play.Do("wait 0.09375", "show"));
		Assert.DoesNotContain("sprite Spark", play.Do("wait 0.03125", "show"));

		play.Do("click Back", "click NewGame", "wait 1");
		int start = SystemDataList.PlayTime;
		play.Do("wait 3");
		// Three seconds in the talk scene add exactly 3 to PlayTime.
		Assert.Equal(start + 3, SystemDataList.PlayTime);
	}
}
