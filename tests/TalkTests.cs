/*
 * Plays the story talk scene. Text types out over time, each Next click advances the line counter,
 * and certain lines change the background and characters. The theory clicks through a chapter,
 * then skips it in a fresh run, expecting the same next scene.
 */
using UnityEngine;
using Xunit;

/// <summary>Story talk.</summary>
public class TalkTests
{
	static ControllerCodeTalk Talk => GameObject.Find("TalkController").GetComponent<ControllerCodeTalk>();

	/// <summary>
	/// Newlines are escaped to match how the harness prints text.
	/// </summary>
	static string Shown(string line) => "text TalkText: " + line.Replace("\n", "\\n") + "\n";

	[Fact]
	public void LinesTypeOutAClickAdvancesAndTagsSetTheScene()
	{
		using Play play = new Play();
		play.Do("wait 0.5", "click NewGame", "wait 0.5");
		string[] chapter = SystemContentsList.Talk[1];
		string typed = GameObject.Find("TalkText").GetComponent<UnityEngine.UI.Text>().text;
		// After half a second only a nonempty prefix of the first line has appeared.
		Assert.InRange(typed.Length, 1, chapter[0].Length - 1);
		Assert.StartsWith(typed, chapter[0]);
		Assert.DoesNotContain("sprite Prompt", play.Do("show"));

		string screen = play.Do("wait 1", "show");
		Assert.Contains(Shown(chapter[0]), screen);
		// After another second the line is complete, calced is 1 and the prompt shows.
		Assert.Equal(1, Talk.calced);
		Assert.Contains("sprite Prompt: prompt", screen);

		play.Do("click Next", "wait 1");
		Assert.Equal(1, Talk.line);
		Assert.Contains(Shown(chapter[1]), play.Do("show"));

		while (Talk.line < 11) { play.Do("click Next", "wait 1"); }
		screen = play.Do("show");
		Assert.Contains("sprite Background: back4", screen);
		Assert.Contains(Shown(chapter[11]), screen);
		Assert.DoesNotContain("sprite Character1", screen);

		while (Talk.line < 14) { play.Do("click Next", "wait 1"); }
		Assert.Contains("sprite Character1: chara1", play.Do("show"));
		Assert.Equal(1f, GameObject.Find("Character1").GetComponent<SpriteRenderer>().color.a);
		while (Talk.line < 19) { play.Do("click Next", "wait 1"); }
		Assert.Equal(SystemContentsList.UItransparent / 3f, GameObject.Find("Character1").GetComponent<SpriteRenderer>().color.a);
		Assert.Contains("sprite Character2: chara2", play.Do("show"));
	}

	[Theory]
	[InlineData(1, "battle_1")]
	[InlineData(2, "menu_1")]
	[InlineData(5, "title_1")]
	public void TheChapterEndAndSkipLoadTheNextScene(int story, string next)
	{
		using (Play play = new Play(start: "talk_1", setUp: () => { SystemDataList.Day = 1; SystemDataList.Story = story; }))
		{
			string printed = play.Do("wait 0.5", "show");
			Assert.Contains("audio Music: talk0 volume 1", printed);
			// Story 1 leads to battle, 2 to the menu and 5 to the title. Clicks are capped at 300
			// so a missing scene change ends the loop.
			for (int i = 0; i < 300 && !printed.Contains("scene " + next); i++) { printed += play.Do("click Next", "wait 0.5"); }
			Assert.Contains("scene " + next, printed);
		}
		using (Play play = new Play(start: "talk_1", setUp: () => { SystemDataList.Day = 1; SystemDataList.Story = story; }))
		{
			Assert.Contains("scene " + next, play.Do("wait 0.5", "click Skip", "wait 0.5"));
		}
	}
}
