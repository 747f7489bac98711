// The levels, built in code as the engine would load them from its scenes: the objects that the
// scripts find, with their fields set; prefabs as templates; art as blank textures named for what
// they show; sounds as named clips.
using UnityEngine;

/// <summary>
/// Each builder fills the engine's object list directly: Obj makes live objects, Pre makes
/// templates through Engine.Prefab, and scripts get their fields set right here. Engine.Load
/// destroys every root not marked kept before it calls a builder, so a builder always starts from
/// an empty scene apart from kept objects.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Maps each level name to its builder, and RegisterLevel assigns by key, so a name registered
	/// twice keeps only the last builder. InfoPage and CreditsPage share HelpPages and differ only
	/// in their prefix and page count; for example, InfoPage gets the textures info-page-0 to
	/// info-page-2.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterLevel("Loader", Loader);
		Engine.RegisterLevel("Splash", Splash);
		Engine.RegisterLevel("Frontend", Frontend);
		Engine.RegisterLevel("InfoPage", () => HelpPages("info-page", 3));
		Engine.RegisterLevel("CreditsPage", () => HelpPages("credits-page", 2));
		Engine.RegisterLevel("Game01", Game01);
		Engine.RegisterLevel("Samples", Samples);
	}

	/// <summary>
	/// The texture is blank and only its name sets it apart, which is what Program's show command
	/// prints for each object with a renderer. The 64 by 64 default matters only where a script
	/// reads the size.
	/// </summary>
	static Texture Tex(string name, int width = 64, int height = 64)
	{
		Texture2D t = new Texture2D(width, height);
		t.name = name;
		return t;
	}

	/// <summary>
	/// Names run from prefix plus 0 up to prefix plus count minus 1, so index i holds the texture
	/// ending in i. For example, Textures("digit-", 10) gives digit-0 to digit-9. A count of 0
	/// gives an empty array.
	/// </summary>
	static Texture[] Textures(string prefix, int count)
	{
		Texture[] list = new Texture[count];
		for (int i = 0; i < count; i++) list[i] = Tex(prefix + i);
		return list;
	}

	/// <summary>
	/// The position is set after the parent, as a world position. Children built with the parent's
	/// own position, such as the tyre's graphics, therefore start exactly on their parent.
	/// </summary>
	static GameObject Obj(string name, Vector3 position, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent == null ? null : parent.transform;
		go.transform.position = position;
		return go;
	}

	/// <summary>
	/// A root object at the world origin.
	/// </summary>
	static GameObject Obj(string name) { return Obj(name, Vector3.zero); }

	/// <summary>A template, or a child of one at a position relative to it.</summary>
	static GameObject Pre(string name, GameObject parent = null, Vector3 local = new Vector3())
	{
		// Unlike Obj, the position here is local to the parent, so section contents are placed
		// relative to their section root. With no parent, the template keeps local position zero
		// unless one is given.
		GameObject go = Engine.Prefab(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = local;
		return go;
	}

	/// <summary>
	/// Puts the named texture on a new Renderer's material. Objects that never pass through Art
	/// show no texture name in the object listing.
	/// </summary>
	static GameObject Art(GameObject go, string texture)
	{
		go.AddComponent<Renderer>().material.mainTexture = Tex(texture);
		return go;
	}

	/// <summary>
	/// The trigger flag separates things the tyre goes through and reacts to (pads, pickups,
	/// barrels, ramp, hoop) from solid ones (ground, blocks, menu buttons, the tyre itself).
	/// </summary>
	static BoxCollider Box(GameObject go, Vector3 size, bool trigger)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// The clip is a new AudioClip known only by its name.
	/// </summary>
	static GameObject Sound(GameObject go, string clip)
	{
		go.AddComponent<AudioSource>().clip = new AudioClip(clip);
		return go;
	}

	/// <summary>
	/// Engine.Load destroys these roots on the next level load unless their own scripts mark them
	/// kept, so anything meant to last past this level depends on that.
	/// </summary>
	static void Loader()
	{
		Obj("GameOptions").AddComponent<GameOptions>();
		Obj("OpenFeint").AddComponent<OpenFeintController>();
		Obj("Loader").AddComponent<LoadSplashScript>();
	}

	static void Splash()
	{
		// The splash texture is 1024 by 768, the size of the loading screen image in Frontend.
		Obj("Splash").AddComponent<SplashScript>().SplashTex = Tex("splash", 1024, 768);
	}

	/// <summary>
	/// Every menu button stands at z 10 with the same solid box, 2 wide and 1.5 high, whatever its
	/// art.
	/// </summary>
	static GameObject Button(string name, float x, float y, string texture)
	{
		GameObject button = Art(Obj(name, new Vector3(x, y, 10)), texture);
		Box(button, new Vector3(2, 1.5f, 0.5f), false);
		return button;
	}

	/// <summary>
	/// bFadeAfterClicking is derived from whether a fade was passed, so it cannot disagree with
	/// WhiteFade. Each call adds a further ButtonScript rather than replacing one.
	/// </summary>
	static void Launches(GameObject button, GameObject prefab, GameObject whiteFade = null)
	{
		ButtonScript script = button.AddComponent<ButtonScript>();
		script.InstantiateThis = prefab;
		script.bFadeAfterClicking = whiteFade != null;
		script.WhiteFade = whiteFade;
	}

	static void Frontend()
	{
		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<DisableAudioListenerIfOptionSetToFalse>();
		camera.AddComponent<OnTouchDown>();
		camera.AddComponent<OnTouchUp>();

		// Play ends up with two ButtonScripts, as the two Launches calls below show.
		GameObject play = Button("Play", 0, 1, "play-button");
		// WhiteFade is a template, not a live object: the first Play script gets it as its fade.
		GameObject fade = Art(Pre("WhiteFade"), "white");
		fade.AddComponent<FadeUpAlpha>();
		GameObject startGame = Pre("StartGame");
		startGame.AddComponent<StartGameScript>();
		GameObject loading = Pre("LoadingScreen");
		AnimatedLoadingIcon icon = loading.AddComponent<AnimatedLoadingIcon>();
		icon.AnimationFrames = Textures("loading-frame-", 8);
		icon.LoadingScreenImage = Tex("loading-screen", 1024, 768);
		// The first script on Play launches StartGame with the white fade. The second launches the
		// loading screen with no fade, because whiteFade is left null and bFadeAfterClicking comes
		// out false.
		Launches(play, startGame, fade);
		Launches(play, loading);

		// Info, Credits and Leaderboards each pair a button with a template that carries the
		// matching view script.
		GameObject info = Pre("ViewInfo");
		info.AddComponent<ViewInfoScript>();
		Launches(Button("Info", -5, -2, "info-button"), info);
		GameObject credits = Pre("ViewCredits");
		credits.AddComponent<ViewCreditsScript>();
		Launches(Button("Credits", -2.5f, -2, "credits-button"), credits);
		GameObject leaderboards = Pre("ViewLeaderboards");
		leaderboards.AddComponent<ViewLeaderboardsScript>();
		Launches(Button("Leaderboards", 0, -2, "leaderboards-button"), leaderboards);

		// HiScore gets its own script and no Launches, so it has no InstantiateThis template.
		Button("HiScore", 2.5f, -2, "hiscore-button").AddComponent<HiScoreButtonScript>();
		ToggleAudioButtonScript sound = Button("Sound", 5, -2, "sound-button").AddComponent<ToggleAudioButtonScript>();
		sound.UpTex = Tex("sound-on");
		sound.DownTex = Tex("sound-off");
		ToggleButtonScript toggle = Button("Toggle", -5, 3, "toggle-button").AddComponent<ToggleButtonScript>();
		toggle.UpTex = Tex("toggle-up");
		toggle.DownTex = Tex("toggle-down");
		FrontendFacebookButtonScript facebook = Button("Facebook", 3.5f, 3, "facebook-button").AddComponent<FrontendFacebookButtonScript>();
		facebook.LoggedIn = Tex("facebook-logged-in");
		facebook.LoggedOut = Tex("facebook-logged-out");
		FrontendTwitterButtonScript twitter = Button("Twitter", 6, 3, "twitter-button").AddComponent<FrontendTwitterButtonScript>();
		twitter.LoggedIn = Tex("twitter-logged-in");
		twitter.LoggedOut = Tex("twitter-logged-out");

		// The background sits at z 30, behind the clouds at 29 and 28 and the menu art at z 10 to
		// 12.
		MoveBackground background = Art(Obj("Background", new Vector3(0, 0, 30)), "background").AddComponent<MoveBackground>();
		background.maxspeed = 2;
		background.repeatevery = 10;
		// The scroll rate has a v part of 0, so the cloud texture moves only sideways.
		Art(Obj("Clouds", new Vector3(0, 5, 29)), "clouds").AddComponent<AnimateTexture>().uvAnimationRate = new Vector2(0.1f, 0);
		GameObject logo = Art(Obj("Logo", new Vector3(0, 4, 10)), "logo");
		// objectToMove points back at the logo itself, starting 6 above its place (y 4), over 1
		// second after a 0.5 second delay, with bounce on.
		MoveInFrom moveIn = logo.AddComponent<MoveInFrom>();
		moveIn.objectToMove = logo;
		moveIn.PositionToMoveFrom = new Vector3(0, 6, 0);
		moveIn.time = 1;
		moveIn.delay = 0.5f;
		moveIn.bounce = true;
		// The tyre art is given (3, 0, 0) as its PositionToMoveTo over 1.5 seconds, starting from
		// (-9, -4, 12).
		GameObject wheel = Art(Obj("MenuTyre", new Vector3(-9, -4, 12)), "menu-tyre");
		MoveTo moveTo = wheel.AddComponent<MoveTo>();
		moveTo.objectToMove = wheel;
		moveTo.PositionToMoveTo = new Vector3(3, 0, 0);
		moveTo.time = 1.5f;
		// The glow sits at z 10.5, just behind the Play button at z 10 and one unit along the same
		// y.
		GameObject pulse = Art(Obj("PlayGlow", new Vector3(0, 1, 10.5f)), "play-glow");
		GuiPulse guiPulse = pulse.AddComponent<GuiPulse>();
		guiPulse.objectToMove = pulse;
		guiPulse.PositionToMoveFrom = new Vector3(1.25f, 1.25f, 1);
		guiPulse.time = 0.5f;
		guiPulse.delay = 1;
		Art(Obj("Spanner", new Vector3(-7, 1, 12)), "spanner").AddComponent<SwayUpAndDown>().SwayRange = 0.5f;
		Art(Obj("Cloud", new Vector3(6, 5, 28)), "cloud").AddComponent<SwayLeftAndRight>().SwaySpeed = 1;
		Art(Obj("Cog", new Vector3(7, -4, 12)), "cog").AddComponent<RotateObject>().zRot = 90;
		Art(Obj("Title", new Vector3(0, 3, 11)), "title").AddComponent<FadeUpAlpha>();
	}

	/// <summary>
	/// The pages are named with a trailing dash, so HelpPages("credits-page", 2) gives
	/// credits-page-0 and credits-page-1. The LoadFrontend template becomes the help GUI's
	/// InstantiateThis.
	/// </summary>
	static void HelpPages(string pages, int count)
	{
		HelpPageGUI help = Obj("HelpPages").AddComponent<HelpPageGUI>();
		help.nakedSkin = new GUISkin();
		help.BackIcon = Tex("back-button", 91, 91);
		help.NextIcon = Tex("next-button", 91, 91);
		help.PrevIcon = Tex("previous-button", 91, 91);
		help.Border = Tex("page-border", 960, 640);
		help.PageTurnSpeed = 2048;
		help.Pages = Textures(pages + "-", count);
		GameObject back = Pre("LoadFrontend");
		back.AddComponent<LoadFrontendScript>();
		help.InstantiateThis = back;
	}

	static void Samples()
	{
		// The two samples stand either side of the origin, 4 apart, and SampleInfo sits at the
		// origin.
		Obj("MoveSample", new Vector3(-2, 0, 0)).AddComponent<MoveSample>();
		Obj("RotateSample", new Vector3(2, 0, 0)).AddComponent<RotateSample>();
		Obj("SampleInfo").AddComponent<SampleInfo>();
	}

	/// <summary>An effect, left behind on the road, that goes once the tyre is 90 past it.</summary>
	static GameObject Effect(string name, bool thrown = false)
	{
		// Every call makes a fresh template, so no two users share an effect object. Its texture
		// is named the same as the template. thrown adds a Rigidbody, and only the two debris
		// effects use it.
		GameObject effect = Art(Pre(name), name);
		effect.AddComponent<MoveAtGameSpeed>();
		if (thrown) effect.AddComponent<Rigidbody>();
		return effect;
	}

	/// <summary>A message on the HUD that fades out as it grows (motion 1) or rises (motion 2).</summary>
	static GameObject Message(string name, int motion)
	{
		// A motion other than 1 or 2 leaves a message that only fades.
		GameObject message = Pre(name);
		message.AddComponent<GUITexture>().texture = Tex(name);
		message.AddComponent<GUIFXFadeOut>().FadeSpeed = 1;
		if (motion == 1) message.AddComponent<GUIFXScale>().ScaleSpeed = new Vector3(0.5f, 0.5f, 0);
		if (motion == 2) message.AddComponent<GUIFXTranslate>().TranslateSpeed = new Vector2(0, 0.1f);
		return message;
	}

	static void Game01()
	{
		// One skin is shared by the HUD, the pause menu and the review panel.
		GUISkin skin = new GUISkin();

		GUIScript gui = Obj("GUI").AddComponent<GUIScript>();
		gui.nakedSkin = skin;
		gui.ScoreText = Tex("score-panel", 228, 111);
		gui.DistText = Tex("distance-panel", 228, 111);
		gui.PauseOption = Tex("pause-button", 91, 91);
		gui.numberImage = Textures("digit-", 10);
		gui.ScoreDistnumberImage = Textures("hud-digit-", 10);
		// Enum.GetNames orders the names by enum value, so Recognizers[i] is the message for the
		// i-th name in that order. The motion alternates with the index: i 0 gives 1 + 0 = 1, so
		// it grows; i 1 gives 1 + 1 = 2, so it rises; i 2 grows again.
		string[] recognisers = System.Enum.GetNames(typeof(GUIScript.eRecogniserTypes));
		gui.Recognizers = new Object[recognisers.Length];
		for (int i = 0; i < recognisers.Length; i++) gui.Recognizers[i] = Message("Recogniser" + recognisers[i], 1 + i % 2);
		// There is one clip per eGuiAudio name, named after it, in the same value order as
		// GetNames.
		string[] sounds = System.Enum.GetNames(typeof(GUIScript.eGuiAudio));
		gui.GuiAudio = new AudioClip[sounds.Length];
		for (int i = 0; i < sounds.Length; i++) gui.GuiAudio[i] = new AudioClip(sounds[i]);

		GameObject managers = Obj("GameManager");
		GameManager game = managers.AddComponent<GameManager>();
		game.Accel = 3;
		// The pips are in countdown order: 3, 2, 1, Go. All of them grow as they fade.
		game.StartingPips = new GameObject[] { Message("Pip3", 1), Message("Pip2", 1), Message("Pip1", 1), Message("PipGo", 1) };
		// The order is crash, time up, fall. All of them rise as they fade.
		game.GameOverMessages = new GameObject[] { Message("CrashMessage", 2), Message("TimeUpMessage", 2), Message("FallMessage", 2) };
		PauseMenuScript pause = Pre("PauseMenu").AddComponent<PauseMenuScript>();
		pause.nakedSkin = skin;
		pause.Panel = Tex("pause-panel", 960, 640);
		pause.ContinueButtonImage = Tex("continue-button", 134, 134);
		pause.QuitButtonImage = Tex("quit-button", 134, 134);
		pause.SoundOnButtonImage = Tex("sound-on-button", 134, 134);
		pause.SoundOffButtonImage = Tex("sound-off-button", 134, 134);
		// GameManager holds the pause menu's object, not its script.
		game.PauseMenu = pause.gameObject;
		// The review template goes to a second script on the same object as GameManager.
		managers.AddComponent<GuiManagerScript>().GameReview = Review(skin);

		// The tyre's box is 1 high with its centre at y 0.5, so its bottom rests on the road top
		// at y 0.
		GameObject tyre = Obj("Tyre", new Vector3(0, 0.5f, 0));
		tyre.AddComponent<Rigidbody>();
		Box(tyre, new Vector3(1, 1, 0.4f), false);
		UpdateTyre update = tyre.AddComponent<UpdateTyre>();
		update.Movementspeed = 4;
		update.MaxBounceHeight = 6;
		update.DustEffect = Effect("DustEffect");
		update.ShieldEffect = Effect("ShieldEffect");
		update.DeathEffect = Effect("TyreDebris", true);
		update.CrashEffect = Effect("CrashEffect");
		update.BubbleInflateEffect = Effect("BubbleInflateEffect");
		update.TyreStartEffect = Effect("TyreStartEffect");
		update.SkidEffect = Effect("SkidEffect");
		// The graphics root is placed on the tyre and parented to it, so the wheel art follows the
		// tyre. TouchControls is given this root, not the tyre, as its target.
		GameObject graphics = Obj("TyreGraphicsRoot", tyre.transform.position, tyre);
		RotateTyre rotate = graphics.AddComponent<RotateTyre>();
		rotate.RevEffect = Effect("RevEffect");
		rotate.StuntEffect = Effect("StuntEffect");
		Art(Obj("NormalWheelGFX", tyre.transform.position, graphics), "wheel");
		// The hardened wheel starts hidden: its renderer is turned off while the normal wheel
		// stays on.
		Art(Obj("HardenedWheelGFX", tyre.transform.position, graphics), "hardened-wheel").renderer.enabled = false;
		// The world position 0 with the tyre at y 0.5 puts TyreBase half a unit below the tyre's
		// centre, at road level.
		Obj("TyreBase", new Vector3(0, 0, 0), tyre);
		// Shadow is a root rather than a child of the tyre, so nothing here makes it follow the
		// tyre.
		Art(Obj("Shadow"), "shadow");

		TimerScript timer = Obj("Timer").AddComponent<TimerScript>();
		timer.numberImage = Textures("timer-digit-", 10);
		timer.y = 100;
		timer.bCentreAlign = true;
		Obj("ScoreManager").AddComponent<ScoreManagerScript>();
		ComboIndicatorScript combo = Obj("ComboIndicator").AddComponent<ComboIndicatorScript>();
		// The combo kinds are ordered stunt, hoop, jump, smash. Multiplier index 0 is x2, so index
		// i shows x(i + 2).
		combo.comboTypes = new Texture[] { Tex("combo-stunt", 256, 64), Tex("combo-hoop", 256, 64), Tex("combo-jump", 256, 64), Tex("combo-smash", 256, 64) };
		combo.MultiplierTextures = new Texture[] { Tex("combo-x2"), Tex("combo-x3"), Tex("combo-x4"), Tex("combo-x5") };
		combo.comboText = Tex("combo", 256, 64);
		combo.x = 16;

		GameObject road = Obj("Road");
		RoadManager roads = road.AddComponent<RoadManager>();
		// With no section, this pad is a free template at local 0 rather than part of a road.
		// SectionB's placeholder clones it.
		GameObject booster = BoostPad(null, 0);
		// Easy has three sections to draw from, while medium and hard have one each.
		roads.EasyRoadSections = new GameObject[] { SectionA(road), SectionB(road, booster), SectionC(road) };
		roads.MediumRoadSections = new GameObject[] { SectionMedium(road) };
		roads.HardRoadSections = new GameObject[] { SectionHard(road) };
		GameObject checkpoint = Section("CheckpointSection", road);
		// The arch stands 5 in from the checkpoint section's start, at ground level, and carries
		// its own sound.
		Sound(Art(Pre("Checkpoint", checkpoint, new Vector3(-5, 0, 0)), "checkpoint-arch"), "checkpoint").AddComponent<CheckpointScript>();
		roads.CheckpointSection = checkpoint;

		Sound(Obj("Music"), "music");
		GameObject rig = Obj("CameraRig");
		rig.AddComponent<SnapToPosition>().SnapTo = tyre;
		// The rig is at the origin when built, so the world position (10, 3, 0) is also the
		// camera's offset from the rig, which snaps to the tyre.
		GameObject camera = Obj("MainCamera", new Vector3(10, 3, 0), rig);
		camera.AddComponent<Camera>();
		camera.AddComponent<DisableAudioListenerIfOptionSetToFalse>();
		camera.AddComponent<CameraMovementScript>().TyreTransform = tyre.transform;
		Obj("Controls").AddComponent<TouchControls>().target = graphics;
	}

	/// <summary>
	/// This returns the object, not the script, because GuiManagerScript.GameReview takes the
	/// object.
	/// </summary>
	static GameObject Review(GUISkin skin)
	{
		GameReview review = Pre("GameReview").AddComponent<GameReview>();
		review.nakedSkin = skin;
		review.PanelTexture = Tex("review-panel", 773, 524);
		review.numberImage = Textures("review-digit-", 10);
		review.postingTimerAnim = Textures("posting-", 4);
		review.TotalScoreTexture = Tex("score-label", 128, 32);
		review.TotalDistTexture = Tex("distance-label", 128, 32);
		review.TotalTexture = Tex("total-label", 128, 32);
		review.RetryOptionIcon = Tex("retry-button", 140, 140);
		review.ExitOptionIcon = Tex("exit-button", 91, 91);
		review.FacebookLogin = Tex("facebook-login", 166, 91);
		review.FacebookPost = Tex("facebook-post", 166, 91);
		review.FacebookDone = Tex("facebook-done", 166, 91);
		review.FacebookSending = Tex("facebook-sending", 166, 91);
		review.TwitterLogin = Tex("twitter-login", 166, 91);
		review.TwitterPost = Tex("twitter-post", 166, 91);
		review.TwitterDone = Tex("twitter-done", 166, 91);
		review.TwitterSending = Tex("twitter-sending", 166, 91);
		review.FacebookPostPanel = Tex("facebook-posted-panel", 512, 128);
		review.TwitterPostPanel = Tex("twitter-posted-panel", 512, 128);
		review.FailedPostPanel = Tex("post-failed-panel", 512, 128);
		return review.gameObject;
	}

	/// <summary>A stretch of road 60 long toward -x from its root: ground with its top at y 0,
	/// 6 wide, and the marker at its far end that asks for the next section.</summary>
	static GameObject Section(string name, GameObject road)
	{
		// The ground's centre at x -30 with length 60 covers x 0 to -60. Its centre at y -0.5 with
		// height 1 puts its top at 0, and its width of 6 covers z -3 to 3. Every section gets its
		// own ground and its own end marker tied to the road.
		GameObject root = Pre(name);
		root.AddComponent<MoveAtGameSpeed>();
		Box(Art(Pre("Ground", root, new Vector3(-30, -0.5f, 0)), "road"), new Vector3(60, 1, 6), false);
		Pre("EndMarker", root, new Vector3(-60, 0, 0)).AddComponent<EndSectionMarkerScript>().Road = road;
		return root;
	}

	static void Spanners(GameObject section, float x)
	{
		// Each call makes three fresh templates, in the order bronze, silver, gold, and the
		// spawner at x gets all three as ObjectToInstantiate.
		GameObject[] kinds = { Pre("BronzeSpanner"), Pre("SilverSpanner"), Pre("GoldSpanner") };
		foreach (GameObject kind in kinds)
		{
			// Each kind's texture is named the same as its template, for example BronzeSpanner.
			Box(Art(kind, kind.name), new Vector3(0.6f, 0.6f, 0.6f), true);
			kind.AddComponent<RotateCollectable>();
		}
		kinds[0].AddComponent<BronzeSpannerScript>().CollectEffect = Effect("CollectEffect");
		kinds[1].AddComponent<SilverSpannerScript>().CollectEffect = Effect("CollectEffect");
		kinds[2].AddComponent<GoldSpannerScript>().CollectEffect = Effect("CollectEffect");
		Pre("SpannerSpawner", section, new Vector3(x, 0.5f, 0)).AddComponent<InstantlyInstantiateRandomCollectable>().ObjectToInstantiate = kinds;
	}

	static void Diamond(GameObject section, float x)
	{
		// Unlike Spanners, the diamond is placed directly in the section rather than through a
		// spawner.
		GameObject diamond = Art(Pre("DiamondSpanner", section, new Vector3(x, 0.5f, 0)), "diamond-spanner");
		diamond.AddComponent<DiamondSpannerScript>().CollectEffect = Effect("CollectEffect");
		diamond.AddComponent<RotateCollectable>();
	}

	static GameObject BoostPad(GameObject section, float x)
	{
		// y 0.05 is half the box's 0.1 height, so the pad lies flat on the road top. This returns
		// the pad so that Game01 can keep one as a template.
		GameObject pad = Sound(Art(Pre("BoostPad", section, new Vector3(x, 0.05f, 0)), "boost-pad"), "boost");
		Box(pad, new Vector3(2, 0.1f, 1.6f), true);
		pad.AddComponent<BoostPadScript>();
		return pad;
	}

	static void SloMoPad(GameObject section, float x)
	{
		// The slow-motion pad has the same size and height as the boost pad, with its own art and
		// sound.
		GameObject pad = Sound(Art(Pre("SloMoPad", section, new Vector3(x, 0.05f, 0)), "slow-motion-pad"), "slow-motion");
		Box(pad, new Vector3(2, 0.1f, 1.6f), true);
		pad.AddComponent<SloMoPadScript>();
	}

	static void Shield(GameObject section, float x)
	{
		GameObject shield = Art(Pre("ShieldPowerUp", section, new Vector3(x, 0.5f, 0)), "shield");
		Box(shield, new Vector3(0.8f, 0.8f, 0.8f), true);
		shield.AddComponent<ShieldPowerUpScript>().CollectEffect = Effect("CollectEffect");
	}

	static void Bubble(GameObject section, float x)
	{
		GameObject bubble = Art(Pre("BubblePowerUp", section, new Vector3(x, 0.5f, 0)), "bubble");
		Box(bubble, new Vector3(0.8f, 0.8f, 0.8f), true);
		bubble.AddComponent<BubblePowerUpScript>().CollectEffect = Effect("CollectEffect");
	}

	static void Obstacle(GameObject section, float x, float z)
	{
		// The centre at y 0.5 with a 1-high box stands the barrel on the road. z picks the lane,
		// and the sections use -2 and 2.
		GameObject obstacle = Art(Pre("Obstacle", section, new Vector3(x, 0.5f, z)), "barrel");
		Box(obstacle, new Vector3(1, 1, 1), true);
		ObstacleScript script = obstacle.AddComponent<ObstacleScript>();
		script.DeathEffect = Effect("BarrelDebris", true);
		script.SparksParticle = Effect("Sparks");
	}

	static void Block(GameObject section, float x, float z)
	{
		// The centre at y 1 with a 2-high box puts the block's bottom at 0. Its box is solid,
		// unlike the barrel's.
		GameObject block = Art(Pre("Block", section, new Vector3(x, 1, z)), "concrete-block");
		Box(block, new Vector3(1, 2, 1), false);
		block.AddComponent<CrashIfThisCollides>();
	}

	/// <summary>A ramp in the middle lane and a hoop in the air where the jump peaks.</summary>
	static void RampAndHoop(GameObject section, float x)
	{
		// The ramp's 0.4-high box centred at 0.2 rests on the road. The hoop is 8 further along
		// toward -x and 1.7 up.
		GameObject ramp = Sound(Art(Pre("Ramp", section, new Vector3(x, 0.2f, 0)), "ramp"), "ramp");
		Box(ramp, new Vector3(2, 0.4f, 1.6f), true);
		ramp.AddComponent<RampScript>();
		Sound(Art(Pre("Hoop", section, new Vector3(x - 8, 1.7f, 0)), "hoop"), "hoop").AddComponent<HoopScript>().ColDist = 1;
	}

	static GameObject SectionA(GameObject road)
	{
		// Every item lies between x -14 and -50, inside the ground's 0 to -60 and before the end
		// marker at -60.
		GameObject section = Section("RoadSectionA", road);
		Spanners(section, -14);
		BoostPad(section, -22);
		Obstacle(section, -28, 2);
		Diamond(section, -34);
		Block(section, -42, -2);
		Bubble(section, -50);
		return section;
	}

	static GameObject SectionB(GameObject road, GameObject booster)
	{
		GameObject section = Section("RoadSectionB", road);
		RampAndHoop(section, -12);
		Shield(section, -32);
		// The boost pad here is a clone of the shared booster template, made by the placeholder at
		// x -40.
		Pre("PadPlaceholder", section, new Vector3(-40, 0.05f, 0)).AddComponent<InstantlyInstantiate>().ObjectToInstantiate = booster;
		Obstacle(section, -48, -2);
		// At z 4 the sign is beyond the ground's edge at z 3, so it stands beside the road.
		Art(Pre("SignBox", section, new Vector3(-55, 1, 4)), "sign").AddComponent<SwitchBoxOffIfAwayFromTarget>();
		return section;
	}

	static GameObject SectionC(GameObject road)
	{
		GameObject section = Section("RoadSectionC", road);
		SloMoPad(section, -12);
		BoostPad(section, -18);
		// The loose spanner is placed straight in the section with its own script, apart from the
		// spawner at -32.
		Art(Pre("LooseSpanner", section, new Vector3(-22, 0.5f, 0)), "spanner").AddComponent<CollectableSpannerScript>();
		Spanners(section, -32);
		Block(section, -42, 2);
		Obstacle(section, -50, -2);
		return section;
	}

	static GameObject SectionMedium(GameObject road)
	{
		// The middle lane (z 0) is used for the ramp, pad and spanners, and the barrels sit in the
		// outer lanes.
		GameObject section = Section("RoadSectionMedium", road);
		Obstacle(section, -10, 2);
		RampAndHoop(section, -20);
		BoostPad(section, -33);
		Spanners(section, -40);
		Obstacle(section, -50, -2);
		return section;
	}

	static GameObject SectionHard(GameObject road)
	{
		// Two barrels in opposite lanes open the section, then a block in lane -2.
		GameObject section = Section("RoadSectionHard", road);
		Obstacle(section, -10, -2);
		Obstacle(section, -20, 2);
		BoostPad(section, -28);
		Block(section, -35, -2);
		Diamond(section, -45);
		Spanners(section, -52);
		return section;
	}
}
