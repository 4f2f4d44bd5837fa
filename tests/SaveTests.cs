/*
 * Round-trips the whole static state through a PlayerPrefs file. The first run starts in the menu
 * with PlayedState applied and saves to slot 2. A second run gets its own copy of that file and
 * loads the slot from the title's Continue. State flattens every field to strings, so two
 * snapshots compare by value.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Save to a slot, then load it from the title in a new run.</summary>
public class SaveTests
{
	/// <summary>Every field of the game's state but the battle outcome, which is not saved.</summary>
	static Dictionary<string, string> State() => typeof(SystemDataList).GetFields(BindingFlags.Public | BindingFlags.Static)
		.Where(field => field.Name != "WinorLose" && field.Name != "WinLevel")
		.ToDictionary(field => field.Name, field => field.GetValue(null) is int[] array ? string.Join(",", array) : field.GetValue(null).ToString());

	/// <summary>
	/// Every field gets a distinct value, so any field lost on save or load breaks the comparison.
	/// PlayTime 3725 seconds displays as 01:02:05.
	/// </summary>
	static void PlayedState()
	{
		(SystemDataList.Day, SystemDataList.Story, SystemDataList.Money, SystemDataList.PlayTime) = (4, 2, 350, 3725);
		SystemDataList.Shop = new[] { 0, 2, 3, 4, 5, 1, 0, 1, 2 };
		SystemDataList.BuddyGet = new[] { 1, 1, 0, 1, 0, 0, 0 };
		SystemDataList.GateGet = new[] { 1, 1, 0, 0, 0 };
		SystemDataList.WeaponGet = new[] { 1, 0, 1 };
		(SystemDataList.Buddy1, SystemDataList.Buddy2, SystemDataList.Gate, SystemDataList.Weapon) = (1, 3, 1, 2);
		(SystemDataList.Popular1, SystemDataList.Popular2, SystemDataList.TrainLeft) = (15, 3, 12);
		(SystemDataList.PlayerHpBase, SystemDataList.PlayerAttackBase, SystemDataList.PlayerChargeBase, SystemDataList.PlayerSpeedBase, SystemDataList.PlayerRecoverBase) = (130, 9, 255, 2, 11);
		(SystemDataList.Divine1, SystemDataList.Divine2, SystemDataList.Divine3, SystemDataList.Divine4, SystemDataList.Divine5, SystemDataList.Divine6) = (1, 2, 3, 4, 5, 6);
		(SystemDataList.Negai1, SystemDataList.Negai2, SystemDataList.Negai3, SystemDataList.Negai4, SystemDataList.Negai5) = (3, 1, 1, 0, 1);
		(SystemDataList.Negai1end, SystemDataList.Negai2end, SystemDataList.Negai3end, SystemDataList.Negai4end, SystemDataList.Negai5end) = (1, 2, 3, 4, 5);
		(SystemDataList.Uwasa1, SystemDataList.Uwasa2, SystemDataList.Uwasa3, SystemDataList.Uwasa4, SystemDataList.Uwasa5, SystemDataList.Uwasa6, SystemDataList.Uwasa7) = (1, 2, 3, 4, 5, 6, 7);
		(SystemDataList.SppWin, SystemDataList.SpWin, SystemDataList.SWin) = (1, 1, 1);
		(SystemDataList.ShopIsNew, SystemDataList.EquipIsNew, SystemDataList.TrainIsNew) = (0, 1, 2);
		(SystemDataList.TotalTurns, SystemDataList.TotalTrains) = (20, 3);
	}

	[Fact]
	public void SaveWritesTheWholeStateAndANewRunLoadsItBack()
	{
		// Passed as prefsFile, this file outlives Dispose, which deletes only Play's own temporary
		// file.
		string saved = Path.GetTempFileName();
		Dictionary<string, string> state;
		using (Play play = new Play(saved, "menu_1", PlayedState))
		{
			string screen = play.Do("click Save", "show");
			// An empty slot lists zeros and no save icon.
			Assert.Contains("text TextR: \\n\\n\\n         第0日  第0話\\n         残金0円  00:00:00\\n", screen);
			Assert.DoesNotContain("sprite SaveIcon", screen);
			play.Do("point Save72");
			// The snapshot is taken just before saving, so the later load must reproduce exactly
			// this.
			state = State();
			screen = play.Do("click Save72", "show");
			Assert.Contains("\\n         第4日  第2話\\n         残金350円  01:02:05\\n", screen);
			Assert.Contains("sprite SaveIcon2: used", screen);
		}
		string[] lines = File.ReadAllLines(saved);
		// Keys carry the slot number: Popular1 in slot 2 is Popular12, and BuddyGet element 3 is
		// BuddyGet2.3.
		Assert.Contains("Popular12 15", lines);
		Assert.Contains("BuddyGet2.3 1", lines);

		string copy = Path.GetTempFileName();
		// A copy gives the second run an unmodified save; both files are removed at the end.
		File.Copy(saved, copy, true);
		using (Play play = new Play(copy))
		{
			string screen = play.Do("wait 0.5", "click Continue", "show");
			Assert.Contains("sprite Background: loading", screen);
			Assert.Contains("text TitleText1: \\n\\n         第0日  第0話\\n         残金0円  00:00:00\\n         第4日  第2話\\n         残金350円  01:02:05\\n", screen);
			Assert.Contains("sprite SaveIcon2: used", screen);
			Assert.DoesNotContain("sprite SaveIcon1", screen);

			// Empty slot 1 loads nothing and leaves Day at 0.
			Assert.DoesNotContain("scene menu_1", play.Do("click Slot1", "wait 1"));
			Assert.Equal(0, SystemDataList.Day);
			play.Do("click Slot2");
			// Loading restores the state before the one-second scene change to the menu.
			Assert.Equal(state, State());
			Assert.Contains("scene menu_1", play.Do("wait 1"));
			Assert.Equal((4, 2, 350), (SystemDataList.Day, SystemDataList.Story, SystemDataList.Money));
		}
		File.Delete(saved);
		File.Delete(copy);
	}
}
