/*
 * Drives the menu scene through the Play harness. Each test opens menu_1 with a zeroed state, sets
 * SystemDataList fields before the first frame runs, then issues wait, point, click and show
 * commands. It checks the printed screen lines and the state fields the menu changed. The Menu
 * property reads the live controller's selected value: 0 on the hub, and 1000, 4000 or 9000 after
 * opening the shop, wishes or title section.
 */
using UnityEngine;
using Xunit;

/// <summary>Menu hub, shop, equip, status, wishes, training and back to title.</summary>
public class MenuTests
{
	/// <summary>
	/// The controller is looked up by name on every access, so it follows whichever menu scene is
	/// loaded; without one the access fails with a null reference.
	/// </summary>
	static ControllerCodeMenu Menu => GameObject.Find("MenuController").GetComponent<ControllerCodeMenu>();

	/// <summary>menu_1 with a new game's state; the test sets more before the first frame.</summary>
	static Play Open() => new Play(start: "menu_1");

	[Fact]
	public void TheHubShowsHelpDigitsBadgesAndNewsAndOpensAndClosesASection()
	{
		using Play play = Open();
		// Day 12 should print one sprite per place digit, tens then ones. Story 2 gets only a ones
		// sprite, so no tens sprite appears for it.
		SystemDataList.Day = 12;
		SystemDataList.Story = 2;
		string screen = play.Do("wait 1", "show");
		Assert.Contains("sprite Day10010: 1\nsprite Day10001: 2\n", screen);
		Assert.Contains("sprite Story20001: 2\n", screen);
		Assert.DoesNotContain("Story20010", screen);
		// The news line is the NewsListMenu entry indexed by Story, here 2.
		Assert.Contains("text News: " + SystemContentsList.NewsListMenu[2], screen);
		Assert.Contains("sprite NewBadge1: new", screen);
		Assert.DoesNotContain("NewBadge2", screen);
		Assert.Contains("audio Music: menu0 volume 0.5", screen);

		// Pointing only swaps the help text; the section stays closed.
		Assert.Contains("text InfoText: お賽銭を支払ってバディ、ゲート、必殺武器を買います。", play.Do("point Shop", "show"));
		// Opening a section drops the music volume from 0.5 to 0.1 and hides every badge; Back
		// restores 0.5.
		screen = play.Do("click Shop", "show");
		Assert.Equal(1000, Menu.selected);
		Assert.Contains("sprite Background: shop", screen);
		Assert.Contains("audio Music: menu0 volume 0.1", screen);
		Assert.DoesNotContain("NewBadge", screen);

		screen = play.Do("click Back", "show");
		Assert.Equal(0, Menu.selected);
		Assert.Contains("sprite Background: menu", screen);
		Assert.Contains("audio Music: menu0 volume 0.5", screen);
		// The shop badge stays hidden after returning from the shop.
		Assert.DoesNotContain("NewBadge1", screen);
	}

	[Fact]
	public void TheShopSellsWhatTheMoneyCovers()
	{
		using Play play = Open();
		SystemDataList.Story = 2;
		// 200 covers exactly the first buddy's price of 200, leaving nothing for the next.
		SystemDataList.Money = 200;
		string screen = play.Do("wait 0.5", "click Shop", "point Shop11", "show");
		// Each label is indented by 45 spaces, both before the first one and after every break.
		// Prices are right-aligned to four characters and indented by 73.
		Assert.Contains("text TextL: \\n\\n\\n" + string.Concat(new[] { "テッペキ", "\\n", "レイコク", "\\n", "灼熱の門", "\\n", "群青の門", "\\n", "モルヒネミスト", "\\n", "ホライズンレイ" }).Replace("\\n", "\\n" + new string(' ', 45)).Insert(0, new string(' ', 45)), screen);
		Assert.Contains("text TextL2: \\n\\n\\n" + string.Join("\\n", new[] { " 200", " 200", " 800", " 800", "2400", "2400" }).Replace("\\n", "\\n" + new string(' ', 73)).Insert(0, new string(' ', 73)) + "\n", screen);
		Assert.Contains("text SubText: " + SystemContentsList.BuddyGuide[1], screen);
		Assert.Contains("sprite Money3000100: 2\nsprite Money3000010: 0\nsprite Money3000001: 0\n", screen);

		play.Do("click Shop11");
		// The purchase spends all 200, marks buddy 1 owned, sets the first shop slot to 0 and
		// flags the equip badge.
		Assert.Equal((0, 1, 0, 1), (SystemDataList.Money, SystemDataList.BuddyGet[1], SystemDataList.Shop[0], SystemDataList.EquipIsNew));
		play.Do("click Shop12");
		// With 0 left, the second purchase changes nothing and its slot keeps 2.
		Assert.Equal((0, 0, 2), (SystemDataList.Money, SystemDataList.BuddyGet[2], SystemDataList.Shop[1]));
	}

	[Fact]
	public void TheEquipArrowsStepThroughOwnedBuddiesOnly()
	{
		using Play play = Open();
		// Only buddies 1 and 3 are owned, so the arrows must skip 2.
		SystemDataList.BuddyGet[1] = 1;
		SystemDataList.BuddyGet[3] = 1;
		Assert.Contains("text TextL: \\n\\n\\n\\n\\n                  使わない\\n", play.Do("wait 0.5", "click Equip", "show"));
		// Equip22 steps forward 0→1→3→0. Equip21 steps backward 0→3, then twice more 3→1→0.
		string screen = play.Do("click Equip22", "show");
		Assert.Equal(1, SystemDataList.Buddy1);
		// The name is padded to 28 characters, so the rest of the line keeps its column.
		Assert.Contains("text TextL: \\n\\n\\n\\n\\n                  " + "テッペキ".PadRight(28) + "\\n", screen);
		Assert.Contains("text TextR: \\n\\n\\n\\n\\n  " + SystemContentsList.BuddyGuide[1] + "\\n", screen);
		play.Do("click Equip22");
		Assert.Equal(3, SystemDataList.Buddy1);
		play.Do("click Equip22");
		Assert.Equal(0, SystemDataList.Buddy1);
		play.Do("click Equip21");
		Assert.Equal(3, SystemDataList.Buddy1);
		play.Do("click Equip21", "click Equip21");
		Assert.Equal(0, SystemDataList.Buddy1);
	}

	[Fact]
	public void TheStatusShowsTheRecord()
	{
		using Play play = Open();
		SystemDataList.Day = 11;
		SystemDataList.Story = 3;
		SystemDataList.Popular1 = 40;
		(SystemDataList.SppWin, SystemDataList.SpWin, SystemDataList.SWin) = (2, 3, 4);
		(SystemDataList.PlayerHpBase, SystemDataList.PlayerAttackBase, SystemDataList.PlayerChargeBase) = (130, 9, 255);
		(SystemDataList.TotalTurns, SystemDataList.TotalTrains) = (77, 5);
		string screen = play.Do("wait 0.5", "click Status", "show");
		Assert.Contains("sprite Background: status", screen);
		// Each value is right-aligned with its unit suffix.
		foreach (string shown in new[] { " 11日", "  3話", " 40％", "   2回", "   3回", "   4回", " 130", "   9", " 255％", "  77", "   1回", "   5回" })
		{
			// Only text from TextL onward is searched, so digits printed in earlier lines cannot
			// match.
			Assert.Contains(shown, screen.Substring(screen.IndexOf("text TextL:")));
		}
	}

	[Fact]
	public void AWishIsGrantedOnlyWhenEveryDivineCountSuffices()
	{
		using Play play = Open();
		SystemDataList.Story = 21;
		// Negai1 1 selects the first entry of Negai1List for the wish text.
		SystemDataList.Negai1 = 1;
		string screen = play.Do("wait 0.5", "click Wishes", "show");
		Assert.Equal(4000, Menu.selected);
		Assert.Contains("text TextL: \\n\\n\\n\\n     " + SystemContentsList.Negai1List[1] + "\\n", screen);
		// TextR holds the divine counts the wish needs: 1 of the first kind and 0 of the rest.
		// SubText shows the counts owned, all 0.
		Assert.Contains("text TextR: \\n\\n\\n\\n              1     0     0     0     0     0\\n", screen);
		Assert.Contains("text SubText:                  0         0         0         0         0         0\n", screen);

		// Divine1 is 0, below the 1 required, so the click grants nothing.
		play.Do("click Wishes41");
		Assert.Equal((1, 0), (SystemDataList.Negai1, SystemDataList.Negai1end));
		SystemDataList.Divine1 = 1;
		// With Divine1 at 1, the click consumes it, clears Negai1 and sets Negai1end to 1.
		play.Do("click Wishes41");
		Assert.Equal((0, 0, 1), (SystemDataList.Divine1, SystemDataList.Negai1, SystemDataList.Negai1end));
	}

	[Fact]
	public void TrainingSpendsTrainLeftUpToEachCap()
	{
		using Play play = Open();
		SystemDataList.Story = 13;
		// TrainLeft 2 is shown with the money ones-digit sprite.
		SystemDataList.TrainLeft = 2;
		Assert.Contains("sprite NewBadge3: new", play.Do("wait 0.5", "show"));
		string screen = play.Do("click Training", "show");
		Assert.Equal(2, SystemDataList.TrainIsNew);
		Assert.Contains("sprite Money3000001: 2\n", screen);
		// Each stat shows its current and post-training value: HP 120/130, attack 8/9, charge
		// 250/255, and a percentage 0/5.
		Assert.Contains("\\n          120         130     8             9     250         255     0％         5％\\n", screen);

		// HP training takes TrainLeft from 2 to 0 and HP from 120 to 130. With nothing left,
		// attack training then changes nothing and TotalTrains stays 1.
		play.Do("click Training51");
		Assert.Equal((130, 0, 1), (SystemDataList.PlayerHpBase, SystemDataList.TrainLeft, SystemDataList.TotalTrains));
		play.Do("click Training52");
		Assert.Equal((8, 0, 1), (SystemDataList.PlayerAttackBase, SystemDataList.TrainLeft, SystemDataList.TotalTrains));

		SystemDataList.TrainLeft = 100;
		// At the HP cap of 240, a click with 100 left spends nothing and the display shows MAX!.
		SystemDataList.PlayerHpBase = SystemDataStart.PlayerHpBase_Max;
		Assert.Contains("240        MAX!", play.Do("click Training51", "show"));
		Assert.Equal((240, 100), (SystemDataList.PlayerHpBase, SystemDataList.TrainLeft));
	}

	[Fact]
	public void TitleLeavesForTheTitleScreen()
	{
		using Play play = Open();
		play.Do("wait 0.5", "click Title");
		// Title opens a confirm section; confirming loads title_1 within a second.
		Assert.Equal(9000, Menu.selected);
		Assert.Contains("scene title_1", play.Do("click Title91", "wait 1"));
	}
}
