/*
 * Registers one builder per scene name and, when the engine loads a scene, builds its objects in
 * code. Every builder calls Common first, and each one but Title then calls Start. All objects go
 * through Object, which places them and adds a SpriteRenderer, AudioSource or Text on request; the
 * game script is then added and its public fields are filled. The engine sends Awake only after
 * the builder returns, so every field set here is in place before any script wakes. Sprites and
 * clips come from Pictures and Clips, named prefix plus index, and those names are what Session's
 * show prints.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code, with the values the scripts read from the inspector and
/// blank placeholder sprites and clips, named so that the screen can be read.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// EngineHost.Load throws for a name with no builder, so this must run before the first Boot;
	/// registering a name again replaces its builder.
	/// </summary>
	public static void Register()
	{
		EngineHost.RegisterScene("title_1", Title);
		EngineHost.RegisterScene("talk_1", Talk);
		EngineHost.RegisterScene("menu_1", Menu);
		EngineHost.RegisterScene("battle_1", Battle);
		EngineHost.RegisterScene("result_1", Result);
	}

	static void Title()
	{
		Common();
		Object("SystemDataZero").AddComponent<SystemDataZero>();
		Object("TitleController").AddComponent<ControllerCodeTitle>();
		StaticCodeTitle background = Object("Background", sprite: "title").AddComponent<StaticCodeTitle>();
		background.image1 = new Sprite("loading");
		background.image2 = new Sprite("credits");
		Object("InfoText", text: true).AddComponent<InfoTextCodeTitle>();
		// Names and ids pair by index, so both arrays must keep the same length and order; each id
		// becomes the button's myid.
		string[] buttons = { "NewGame", "Continue", "Credits", "Slot1", "Slot2", "Slot3", "Back" };
		int[] ids = { 1, 2, 3, 21, 22, 23, 999 };
		for (int i = 0; i < ids.Length; i++)
		{
			// Buttons stack in one column at x -2.2, 0.6 apart: NewGame (i = 0) sits at y 1.3 and
			// Back (i = 6) at y -2.3. This position is where pointing at a button puts the mouse.
			ButtonCodeTitle button = Object(buttons[i], -2.2f, 1.3f - i * 0.6f, buttons[i], audio: true).AddComponent<ButtonCodeTitle>();
			button.myid = ids[i];
			button.image2 = new Sprite(buttons[i] + "(hover)");
			button.se = Clips("se", 2);
		}
		for (int id = 1; id <= 3; id++)
		{
			Object("TitleText" + id, text: true).AddComponent<BigTextTitle>().myid = id;
		}
		SaveIcons();
		Digits("TotalTime", 4100000, 4010000, 4001000, 4000100, 4000010, 4000001);
	}

	static void Talk()
	{
		Common();
		Start();
		Object("TalkController").AddComponent<ControllerCodeTalk>();
		string[] layers = { "Background", "Character1", "Character2" };
		for (int id = 1; id <= 3; id++)
		{
			TalkGraphics graphics = Object(layers[id - 1], sprite: id == 1 ? "back0" : "chara0").AddComponent<TalkGraphics>();
			graphics.myid = id;
			graphics.pictures = Pictures(id == 1 ? "back" : "chara", id == 1 ? 6 : 4);
		}
		Object("TalkText", text: true).AddComponent<TalkTextCode>();
		OriFontControllerTalk prompt = Object("Prompt", sprite: "prompt0").AddComponent<OriFontControllerTalk>();
		prompt.fontid = 1;
		prompt.pictures = Pictures("prompt", 8);
		string[] buttons = { "Next", "Skip" };
		for (int id = 1; id <= 2; id++)
		{
			ButtonCodeTalk button = Object(buttons[id - 1], 0, -3 + id, buttons[id - 1], audio: true).AddComponent<ButtonCodeTalk>();
			button.myid = id;
			button.se = Clips("se", 2);
		}
		Object("Music", audio: true).AddComponent<AudioControllerTalk>().musics = Clips("talk", 2);
	}

	static void Menu()
	{
		Common();
		Start();
		Object("MenuController").AddComponent<ControllerCodeMenu>();
		StaticCodeMenu background = Object("Background", sprite: "menu").AddComponent<StaticCodeMenu>();
		background.image1 = new Sprite("shop");
		background.image2 = new Sprite("equip");
		background.image3 = new Sprite("status");
		background.image4 = new Sprite("wishes");
		background.image5 = new Sprite("training");
		background.image6 = new Sprite("battle");
		background.image7 = new Sprite("save");
		background.image9 = new Sprite("title");
		Object("InfoText", text: true).AddComponent<InfoTextCodeMenu>();
		Object("SubText", text: true).AddComponent<InfoTextCodeMenuSub>();
		Object("TextL", text: true).AddComponent<BigTextL>();
		Object("TextL2", text: true).AddComponent<BigTextL2>();
		Object("TextR", text: true).AddComponent<BigTextR>();
		Object("TextR2", text: true).AddComponent<BigTextR2>();
		Object("News", text: true).AddComponent<NewsController>();
		for (int id = 1; id <= 3; id++)
		{
			MenuGraphics badge = Object("NewBadge" + id, sprite: "new0").AddComponent<MenuGraphics>();
			badge.myid = id;
			badge.image = Pictures("new", 2);
		}
		Object("Music", audio: true).AddComponent<AudioControllerMenu>().musics = Clips("menu", 1);
		string[] entries = { "Shop", "Equip", "Status", "Wishes", "Training", "Battle", "Save", "", "Title" };
		int[] ids = { 1, 2, 3, 4, 5, 6, 7, 9, 11, 12, 16, 17, 18, 19, 21, 22, 23, 24, 25, 26, 27, 28,
			41, 42, 43, 44, 45, 51, 52, 53, 54, 61, 71, 72, 73, 91, 201, 202, 203, 204, 999 };
		for (int i = 0; i < ids.Length; i++)
		{
			int id = ids[i];
			// Up to 9 the name is the entry itself, so 3 gives Status, and 999 gives Back. Below
			// 200 the tens digit picks the entry and the id is appended, so 21 gives Equip21 and
			// 91 gives Title91. Any other id gives Equip plus the id, so 203 gives Equip203.
			string name = id <= 9 ? entries[id - 1] : id == 999 ? "Back" : id < 200 ? entries[id / 10 - 1] + id : "Equip" + id;
			// Buttons fill rows of ten from x -5, starting at y 3 and going down: i = 13 (id 19)
			// lands at (-2, 2), and Back at i = 40 lands at (-5, -1).
			ButtonCodeMenu button = Object(name, -5 + i % 10, 3 - i / 10, name, audio: true).AddComponent<ButtonCodeMenu>();
			button.myid = id;
			button.image2 = new Sprite(name + "(hover)");
			button.se = Clips("se", 4);
			if (id == 3) { button.animage = Pictures("status", 8); }
			if (id == 6) { button.animage = Pictures("battle", 3); }
		}
		SaveIcons();
		Digits("Day", 10010, 10001);
		Digits("Story", 20010, 20001);
		Digits("Money", 3100000, 3010000, 3001000, 3000100, 3000010, 3000001);
		Digits("PlayTime", 4100000, 4010000, 4001000, 4000100, 4000010, 4000001);
		Object("Panel", sprite: "panel").AddComponent<Transparent>();
	}

	static void Battle()
	{
		Common();
		Start();
		Object("BattleController").AddComponent<ControllerCodeBattle>();
		string[] buttons = { "Attack", "Charge", "Curse", "Weapon", "Surrender", "Confirm", "Cancel" };
		for (int id = 1; id <= 7; id++)
		{
			ButtonCodeBattle button = Object(buttons[id - 1], -4 + id, -3, buttons[id - 1], audio: true).AddComponent<ButtonCodeBattle>();
			button.myid = id;
			button.image2 = new Sprite(buttons[id - 1] + "(hover)");
			button.image3 = new Sprite(buttons[id - 1] + "(unusable)");
			button.image4 = new Sprite(buttons[id - 1] + "(none)");
			button.se = Clips("se", 2);
		}
		// Next has no AudioSource and no hover, unusable or none sprites, and its myid 1001 keeps
		// it apart from the command ids 1 to 7.
		ButtonCodeBattle next = Object("Next", 0, -4, "Next").AddComponent<ButtonCodeBattle>();
		next.myid = 1001;
		Object("InfoText", text: true).AddComponent<InfoTextCodeBattle>();
		for (int id = 1; id <= 15; id++)
		{
			// Effect 8 gets no SpriteRenderer, and only effects 1 to 4 and 15 get an AudioSource.
			EffectControllerBattle effect = Object("Effect" + id, sprite: id == 8 ? null : "effect" + id + "-0", audio: id <= 4 || id == 15).AddComponent<EffectControllerBattle>();
			effect.effectid = id;
			// Ids 1 and 2 get 96 frames and 6 gets 168. Ids 5, 14 and 15 get 16, 3 and 4 get 4,
			// and 7 to 13 get 1, so effect 5 runs from effect5-0 to effect5-15.
			effect.pictures = Pictures("effect" + id + "-", id <= 2 ? 96 : id == 6 ? 168 : id == 5 || id >= 14 ? 16 : id <= 4 ? 4 : 1);
			effect.se = Clips("se", 7);
		}
		for (int id = 1; id <= 45; id++)
		{
			if (id >= 23 && id <= 26) { continue; }
			string first = id == 42 ? "prompt0" : id == 45 ? "grade0" : "0";
			OriFontControllerBattle font = Object("Font" + id, sprite: first).AddComponent<OriFontControllerBattle>();
			font.fontid = id;
			// Font 42 takes eight prompt frames and 45 takes four grade frames. Font 41 takes the
			// bare numbers 0 to 24 and every other font takes 0 to 9, so show prints digit sprites
			// such as Font21: 2.
			font.pictures = id == 42 ? Pictures("prompt", 8) : id == 45 ? Pictures("grade", 4) : Pictures("", id == 41 ? 25 : 10);
		}
		Object("News", text: true).AddComponent<NewsController>();
		Object("Music", audio: true).AddComponent<AudioControllerBattle>().musics = Clips("battle", 5);
	}

	static void Result()
	{
		Common();
		Start();
		Object("ResultText", text: true).AddComponent<BigTextLResult>();
		string[] artwork = { "win", "lose", "result", "ending" };
		for (int id = 1; id <= 2; id++)
		{
			// Artwork 1 starts on win and holds win and lose; artwork 2 starts on result and holds
			// result and ending.
			ResultGraphics graphics = Object("Artwork" + id, sprite: artwork[id * 2 - 2]).AddComponent<ResultGraphics>();
			graphics.myid = id;
			graphics.image = new[] { new Sprite(artwork[id * 2 - 2]), new Sprite(artwork[id * 2 - 1]) };
		}
		string[] buttons = { "Continue", "Share" };
		for (int id = 1; id <= 2; id++)
		{
			ButtonCodeResult button = Object(buttons[id - 1], -3 + id * 2, -3, buttons[id - 1], audio: true).AddComponent<ButtonCodeResult>();
			button.myid = id;
			button.image2 = new Sprite(buttons[id - 1] + "(hover)");
			button.se = Clips("se", 2);
		}
		Object("News", text: true).AddComponent<NewsController>();
	}

	/// <summary>The camera, the scene wipe, the click spark and the play-time counter.</summary>
	static void Common()
	{
		// Camera.main finds the camera by this exact name.
		Object("Main Camera").AddComponent<Camera>();
		Object("Wipe", sprite: "wipe0").AddComponent<SCeffect>().image = Pictures("wipe", 24);
		Object("Spark", sprite: "spark0").AddComponent<CursorEffectController>().pictures = Pictures("spark", 8);
		Object("PlayTimeCounter").AddComponent<PlayTimeCounter>();
	}

	static void Start()
	{
		Object("SystemDataStart").AddComponent<SystemDataStart>().StartStory = 1;
	}

	static void SaveIcons()
	{
		for (int id = 1; id <= 3; id++)
		{
			Object("SaveIcon" + id, sprite: "used").AddComponent<SaveIcon>().myid = id;
		}
	}

	/// <summary>One digit object for each fontid, its pictures named 0 to 9 (index 10 is the other 1).</summary>
	static void Digits(string name, params int[] fontids)
	{
		foreach (int fontid in fontids)
		{
			OriFontController digit = Object(name + fontid, sprite: "0").AddComponent<OriFontController>();
			digit.fontid = fontid;
			// Pictures would name the eleventh frame 10; overwriting it makes that frame print as
			// 1.
			digit.pictures = Pictures("", 11);
			digit.pictures[10] = new Sprite("1");
		}
	}

	static GameObject Object(string name, float x = 0, float y = 0, string sprite = null, bool audio = false, bool text = false)
	{
		// The GameObject constructor adds the object to the scene being built, so nothing more is
		// needed to make it live.
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0);
		// Without a sprite name the object has no renderer, and show never lists it as a sprite.
		if (sprite != null) { obj.AddComponent<SpriteRenderer>().sprite = new Sprite(sprite); }
		if (audio) { obj.AddComponent<AudioSource>(); }
		if (text) { obj.AddComponent<Text>(); }
		return obj;
	}

	static Sprite[] Pictures(string prefix, int count)
	{
		Sprite[] pictures = new Sprite[count];
		// Names run from prefix0 upward, so Pictures("spark", 8) gives spark0 to spark7. An empty
		// prefix gives bare digits, and a count of 0 gives an empty array.
		for (int i = 0; i < count; i++) { pictures[i] = new Sprite(prefix + i); }
		return pictures;
	}

	static AudioClip[] Clips(string prefix, int count)
	{
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) { clips[i] = new AudioClip(prefix + i); }
		return clips;
	}
}
