/*
 * Starts each game in the result scene with the outcome fields set in setUp, so they are in place
 * before the scene wakes. Each test then checks the summary text, what Continue applies and where
 * it leads, or the share command. WinorLose is 1 for a win, 2 for a defeat and 3 for a surrender;
 * 4 gives a fourth share message.
 */
using System.Net;
using Xunit;

/// <summary>Result and continue, and sharing a result.</summary>
public class ResultTests
{
	static Play Result(int story, int winorLose, int winLevel, int popular, int money)
	{
		return new Play(start: "result_1", setUp: () =>
		{
			SystemDataList.Day = 1;
			SystemDataList.Story = story;
			SystemDataList.WinorLose = winorLose;
			SystemDataList.WinLevel = winLevel;
			SystemDataList.Popular1 = popular;
			SystemDataList.Money = money;
			// This is the same shop list a new game produces.
			SystemDataList.Shop = new[] { 1, 2, 3, 4, 5, 1, 2, 1, 2 };
		});
	}

	/// <summary>
	/// The expected ResultText shows the outcome word, then popularity before and after, then money
	/// and spirit. The last two are right-aligned to six characters and indented by 73 spaces.
	/// </summary>
	static string Summary(string word, string before, string after, string money, string spirit) =>
		"text ResultText: \\n\\n\\n\\n                    " + word + "\\n" + new string(' ', 54) + before + new string(' ', 15) + after
		+ "\\n" + new string(' ', 73) + money.PadLeft(6) + "\\n" + new string(' ', 73) + spirit.PadLeft(6) + "\n";

	[Fact]
	public void AWinShowsItsSummaryAndContinueAppliesItAndGoesToTheNextChapter()
	{
		using Play play = Result(1, 1, 1, 0, 0);
		string screen = play.Do("wait 0.5", "show");
		// A level-1 win from 0 pays 200 and raises popularity 0→10; Continue advances both Day and
		// Story from 1 to 2 and resets the outcome to 0.
		Assert.Contains(Summary("勝利", "  0％", " 10％", "200", "0"), screen);
		Assert.Contains("sprite Artwork1: win", screen);

		Assert.Contains("scene talk_1", play.Do("click Continue", "wait 1"));
		Assert.Equal((200, 10, 2, 2), (SystemDataList.Money, SystemDataList.Popular1, SystemDataList.Day, SystemDataList.Story));
		Assert.Equal((0, 0), (SystemDataList.WinorLose, SystemDataList.WinLevel));
	}

	[Fact]
	public void ADefeatPaysHalfTakesPopularityAndKeepsTheStory()
	{
		using Play play = Result(2, 2, 0, 10, 100);
		string screen = play.Do("wait 0.5", "show");
		// A defeat at story 2 with 100 money pays 150, giving 250 after Continue. Popularity drops
		// from 10 to 5 and Story stays 2 while Day advances, back to the menu.
		Assert.Contains(Summary("敗北", " 10％", "  5％", "150", "0"), screen);
		Assert.Contains("sprite Artwork1: lose", screen);

		Assert.Contains("scene menu_1", play.Do("click Continue", "wait 1"));
		Assert.Equal((250, 5, 2, 2), (SystemDataList.Money, SystemDataList.Popular1, SystemDataList.Day, SystemDataList.Story));
	}

	[Fact]
	public void ASurrenderPreviewsAndKeepsThePopularity()
	{
		using Play play = Result(4, 3, 0, 5, 0);
		// A surrender at story 4 pays 625 and leaves popularity at 5.
		Assert.Contains(Summary("降参", "  5％", "  5％", "625", "0"), play.Do("wait 0.5", "show"));
		play.Do("click Continue", "wait 1");
		Assert.Equal((5, 625), (SystemDataList.Popular1, SystemDataList.Money));
	}

	[Fact]
	public void MoneyStopsAtTheCapAndOwnedPairsUnlockTheNextInTheShop()
	{
		using Play play = Result(1, 1, 2, 0, 9900);
		// Slots 0, 1, 5 and 6 are sold out (0) while buddies and gates 0–2 are owned.
		SystemDataList.Shop = new[] { 0, 0, 3, 4, 5, 0, 0, 1, 2 };
		SystemDataList.BuddyGet = new[] { 1, 1, 1, 0, 0, 0, 0 };
		SystemDataList.GateGet = new[] { 1, 1, 1, 0, 0 };
		SystemDataList.ShopIsNew = 0;
		play.Do("wait 0.5", "click Continue", "wait 1");
		// 9900 plus the level-2 payout is capped at 9999.
		Assert.Equal((9999, 5), (SystemDataList.Money, SystemDataList.Popular1));
		// Each sold-out pair is refilled with the next items, 3 and 4, and the shop badge is
		// raised.
		Assert.Equal(new[] { 3, 4, 3, 4, 5, 3, 4, 1, 2 }, SystemDataList.Shop);
		Assert.Equal(1, SystemDataList.ShopIsNew);
	}

	[Theory]
	[InlineData(1, 1, "話をクリア！評価 S++ ！")]
	[InlineData(1, 2, "話をクリア！評価 S+ ！")]
	[InlineData(1, 3, "話をクリア！評価 S ！")]
	[InlineData(2, 0, "話で敗北した……！")]
	[InlineData(3, 0, "話で降参した……！")]
	[InlineData(4, 0, "話で寝落ちした……！")]
	public void ShareOpensTheAddressWithTheEscapedTextForTheOutcome(int winorLose, int winLevel, string outcome)
	{
		using Play play = Result(3, winorLose, winLevel, 0, 0);
		// Share prints an open command with the URL-encoded message, which holds the story number
		// 3 and the outcome wording.
		string opened = play.Do("wait 0.5", "click Share");
		Assert.StartsWith("open http://twitter.com/intent/tweet?text=", opened);
		Assert.Contains(WebUtility.UrlEncode(" 体験版 第 3 " + outcome + " http://game.example/ #"), opened);
	}
}
