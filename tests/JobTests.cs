// One test for each job in JOBS.md, played through the example's levels and commands.
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Every test begins with Begin, ToFrontend or ToGame from Play, which reset the engine and the
/// output writer, so no test depends on another's leftovers.
/// </summary>
public class JobTests
{
	[Fact]
	public void StartUpSavesDefaultsThenShowsTheSplashForFiveSecondsThenTheFrontend()
	{
		// Begin without keepPreferences calls Engine.Reset(true), so nothing is saved yet and the
		// first-run path must write the default options.
		Begin();
		Frames(1);
		Assert.Contains("First Time Loaded, Default options...", Output);
		Assert.Contains("---- INIT OpenFeint ----", Output);
		Assert.Contains("SoundActive=1", File.ReadAllText("playerprefs.txt"));
		// One frame plus 298 makes 299 frames with the splash still drawn; three more, 302 in all,
		// must already have loaded the Frontend.
		Frames(298);
		Assert.Contains("draw splash", Show());
		Frames(3);
		Assert.Equal("Frontend", Application.loadedLevelName);

		// Keeping preferences skips the reset, so the file written by the first run is still there
		// and the start must read it instead of writing defaults.
		Begin(keepPreferences: true);
		Frames(1);
		Assert.Contains("Loading options...", Output);
	}

	[Fact]
	public void PlayFadesToWhiteShowsTheLoadingScreenAndLoadsTheGame()
	{
		ToFrontend();
		// The point 480 265 is the same tap ToGame uses to start a game.
		Do("tap 480 265", "frames 2");
		Assert.True(Find("WhiteFade(Clone)"));
		// An image wider than the screen fills its height and is cut evenly at the sides.
		Until(() => Find("LoadingScreen(Clone)"));
		// A second icon is added beside the scene's own and given its frames, so only the image
		// size differs and its draw call can be checked alone.
		AnimatedLoadingIcon wide = Find("LoadingScreen(Clone)").AddComponent<AnimatedLoadingIcon>();
		wide.AnimationFrames = Script<AnimatedLoadingIcon>("LoadingScreen(Clone)").AnimationFrames;
		wide.LoadingScreenImage = new Texture2D(1280, 640) { name = "wide" };
		UntilLevel("Game01");
		Assert.Contains("draw loading-screen", string.Join("\n", GUI.Calls));
		// The screen is 640 high, so the 1280x640 image keeps its size, and (960 - 1280) / 2 =
		// -160 leaves 160 pixels over on each side.
		Assert.Contains("draw wide -160 0 1280 640", GUI.Calls);
		Frames(1);
		Assert.Contains("Loading...\n", Output);
		Assert.Contains("Finished\n", Output);
		Assert.False(Script<StartGameScript>("StartGame(Clone)").bLoadingGame01);
	}

	[Fact]
	public void SoundButtonSwapsItsTextureSavesTheOptionAndMutesTheListener()
	{
		ToFrontend();
		// The sound button is tapped twice so the texture, the saved option and the listener
		// volume are checked going off and coming back on.
		Do("tap 757 431", "frames 2");
		Assert.Equal("sound-off", Find("Sound").renderer.material.mainTexture.name);
		Assert.Contains("SoundActive=0", File.ReadAllText("playerprefs.txt"));
		Assert.Equal(0, AudioListener.volume);
		Do("tap 757 431", "frames 2");
		Assert.Equal("sound-on", Find("Sound").renderer.material.mainTexture.name);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void HiScoreAndLeaderboardsOpenTheLeaderboardView()
	{
		ToFrontend();
		Do("tap 619 431", "frames 20");
		// Printed counts every occurrence in the whole output, so the second button must raise the
		// count to 2; merely containing the text would already pass after the first tap.
		Assert.Equal(1, Printed("leaderboards shown"));
		Do("tap 480 431", "frames 20");
		Assert.Equal(2, Printed("leaderboards shown"));
	}

	[Fact]
	public void HelpPagesSlideAndHideNextOnTheLastAndPreviousOnTheFirst()
	{
		ToFrontend();
		Do("tap 203 431");
		UntilLevel("InfoPage");
		// As in ToFrontend, one frame passes after the level loads before its drawing is read.
		Frames(1);
		string first = Show();
		Assert.Contains("button next-button", first);
		Assert.DoesNotContain("previous-button", first);
		// Each tap on next gets 40 frames to finish its slide; two taps reach info-page-2, where
		// next must be gone.
		Do("tap 882 562", "frames 40", "tap 882 562", "frames 40");
		string last = Show();
		Assert.Contains("draw info-page-2 0 0 960 640", last);
		Assert.DoesNotContain("next-button", last);
		Do("tap 77 562", "frames 40");
		Assert.Contains("draw info-page-1 0 0 960 640", Show());
		// The tap at 77 77 leaves the help pages, and the credits button is then tested from the
		// reloaded Frontend.
		Do("tap 77 77");
		UntilLevel("Frontend");

		Frames(1);
		Do("tap 341 431");
		UntilLevel("CreditsPage");
		Frames(1);
		Assert.Contains("draw credits-page-0 0 0 960 640", Show());
	}

	[Fact]
	public void ToggleSwapsOnEachTapAndSocialButtonsShowLoggedOut()
	{
		ToFrontend();
		Renderer toggle = Find("Toggle").renderer;
		Assert.Equal("toggle-up", toggle.material.mainTexture.name);
		// Two taps must bring the toggle back to toggle-up, showing it swaps on each tap rather
		// than only once.
		Do("tap 203 154", "frames 2");
		Assert.Equal("toggle-down", toggle.material.mainTexture.name);
		Do("tap 203 154", "frames 2");
		Assert.Equal("toggle-up", toggle.material.mainTexture.name);
		Assert.Equal("facebook-logged-out", Find("Facebook").renderer.material.mainTexture.name);
		Assert.Equal("twitter-logged-out", Find("Twitter").renderer.material.mainTexture.name);
	}

	[Fact]
	public void CountdownShowsHintAndPipsRevsRaiseLaunchSpeedAndGoDropsThePanelsIn()
	{
		ToGame();
		// Thirty frames in, the countdown has not yet started.
		Frames(30);
		Assert.Equal(GameManager.eGameState.eGameState_INITIAL, Manager.GetState());
		Until(() => Manager.GetState() == GameManager.eGameState.eGameState_START);
		Assert.True(Find("RecogniserWheelspin(Clone)"));
		Assert.True(Find("Pip3(Clone)"));
		Until(() => Find("Pip2(Clone)"));
		// Only one Pip2 may exist, so the pips replace each other rather than pile up.
		Assert.Single(Engine.Objects, o => o.name == "Pip2(Clone)");
		// Six key revs and the swipe below make seven revs in all.
		for (int i = 0; i < 6; i++) Do("key r", "frames 2");
		Do("swipe 400 400 400 300", "frames 3");
		RotateTyre revs = Script<RotateTyre>("TyreGraphicsRoot");
		// Each rev adds FrameTime * 20 to RevRotation, so seven revs give 7 * FrameTime * 20,
		// checked to three decimals.
		Assert.Equal(7 * Engine.FrameTime * 20, revs.RevRotation, 3);
		Assert.True(Score > 0);
		// The launch speed is expected to be twice the rev rotation, with up to 0.1 of slack on
		// top.
		float launch = revs.RevRotation * 2;
		Until(() => Manager.GetState() == GameManager.eGameState.eGameState_PLAY);
		Assert.True(Find("PipGo(Clone)"));
		Assert.Contains("sound music volume 1", Output);
		Assert.InRange(Manager.RollSpeed, launch, launch + 0.1f);
		GUIScript gui = Script<GUIScript>("GUI");
		Frames(30);
		// Thirty frames after go, the score and distance panels are partway down, between 1 and
		// 191; 61 frames after go, they have landed at 0.
		Assert.InRange(gui.ScoreAndDistHeight, 1, 191);
		Frames(31);
		Assert.Equal(0, gui.ScoreAndDistHeight);
	}

	[Fact]
	public void RollingEasesToTheBaseSpeedSteersSkidsAndCountsDistance()
	{
		ToGame();
		// With no revs, the roll speed must ease up to the base speed by itself.
		Launch(0);
		Frames(60);
		Assert.Equal(3, Manager.RollSpeed, 1);
		Assert.True(Tyre.position.x < -1);
		Assert.True(Script<ScoreManagerScript>("ScoreManager").GetDist() > 0);
		RoadManager road = Script<RoadManager>("Road");
		// The wanted speed is 15 plus one per thousand distance units, so 800 covered would give
		// 15.8.
		Assert.Equal(15 + road.DistanceCovered / 1000, Manager.WantedSpeed, 2);
		// A small tilt steers without a skid; the stronger 0.7 tilt must spawn one within two
		// frames.
		Do("tilt -0.2", "frames 30");
		Assert.True(Tyre.position.z > 0.05f);
		Assert.False(Find("SkidEffect(Clone)"));
		Do("tilt 0.7", "frames 2");
		Assert.True(Find("SkidEffect(Clone)"));
	}

	[Fact]
	public void StuntsSpinInTheAirAsCombosButNotOnTheGroundOrMidSpin()
	{
		ToGame();
		Launch(23);
		// On the ground a stunt key must spawn nothing; only once the tyre is higher than 1 does
		// it work.
		Do("key z", "frames 1");
		Assert.False(Find("StuntEffect(Clone)"));
		Until(() => TyreScript.GetHeight() > 1);
		Do("key z", "frames 1");
		Assert.True(Find("StuntEffect(Clone)"));
		Do("swipe 600 300 400 300", "frames 3");
		// A swipe during the running spin must not add a second effect.
		Assert.Single(Engine.Objects, o => o.name == "StuntEffect(Clone)");
		int before = Score;
		Frames(100);
		// The score must grow by at least 2 * (100 + 10) = 220, a stunt worth 100 and a combo
		// worth 10 paid at a count of two.
		Assert.True(Score >= before + 2 * (100 + 10));
	}

	[Fact]
	public void RoadSectionsComeAheadGoBehindAndACheckpointAddsTime()
	{
		ToGame();
		Launch(23);
		Assert.True(Find("RoadSectionA(Clone)"));
		// Once the tyre is past x = -100, the first section behind it must be gone.
		Until(() => Tyre.position.x < -100);
		Assert.False(Find("RoadSectionA(Clone)"));
		Until(() => Find("RecogniserCheckpoint(Clone)"), 4000);
		// A checkpoint brings the time back to at most 60, the cap that RuleTests checks on the
		// timer.
		Assert.True(TimeLeft > 59 && TimeLeft <= 60);
		Assert.Contains("sound checkpoint volume 1", Output);
	}

	[Fact]
	public void SpannersAddTheirScores()
	{
		ToGame();
		Launch(0);
		GameObject spanner = null;
		// The first spanner of any kind is kept, because its name is needed after the object has
		// been destroyed.
		Until(() => (spanner = Find("BronzeSpanner(Clone)") ?? Find("SilverSpanner(Clone)") ?? Find("GoldSpanner(Clone)")) != null);
		string kind = spanner.name;
		// Unity's bool conversion of a destroyed object is false, so this waits until the spanner
		// is collected.
		Until(() => !spanner);
		Assert.Equal(kind.StartsWith("Bronze") ? 15 : kind.StartsWith("Silver") ? 50 : 250, Score);
		Until(() => Tyre.position.x < -28);
		// By x = -28 another 1000 has been added, for example 50 for a silver spanner becomes
		// 1050.
		Assert.Equal(kind.StartsWith("Bronze") ? 1015 : kind.StartsWith("Silver") ? 1050 : 1250, Score);
	}

	[Fact]
	public void PadsBoostAndSlowAndPowerUpsShieldAndHarden()
	{
		ToGame();
		Launch(23);
		Until(() => Output.Contains("sound boost"));
		// The boost pad sets a 0.5 boost timer and a roll speed of 20; the slow pad later drops
		// the speed to 5.
		Assert.Equal(0.5f, TyreScript.BoostTimer, 1);
		Assert.Equal(20, Manager.RollSpeed, 0);
		Until(() => Find("RecogniserHardened(Clone)"));
		// The hardened power-up turns the bubble on and swaps the normal wheel graphics for the
		// hardened ones.
		Assert.True(TyreScript.GetBubbleActive());
		Assert.True(Find("HardenedWheelGFX").renderer.enabled);
		Assert.False(Find("NormalWheelGFX").renderer.enabled);
		Until(() => Find("RecogniserBoost(Clone)"));
		// The shield timer starts at 3, and its effect object appears one frame later.
		Assert.Equal(3, TyreScript.ShieldTimer, 1);
		Frames(1);
		Assert.True(Find("ShieldEffect(Clone)"));
		Until(() => Output.Contains("sound slow-motion"));
		Assert.Equal(5, Manager.RollSpeed, 0);
	}

	[Fact]
	public void ObstacleSmashesAndEndsTheGameBlockCrashesAndLeavingTheRoadFalls()
	{
		// Three separate games are played, each reset by ToGame: a barrel in lane 2, a block in
		// lane -2, and a fall off the road.
		ToGame();
		Launch(23);
		Steer(2);
		Until(() => Manager.GetState() == GameManager.eGameState.eGameState_GAMEOVER);
		Assert.True(Find("CrashMessage(Clone)"));
		Assert.True(Find("BarrelDebris(Clone)"));
		int before = Score;
		Frames(70);
		// Seventy frames after the smash, 100 has been added to the score.
		Assert.Equal(before + 100, Score);

		ToGame();
		Launch(23);
		Steer(-2);
		Until(() => Manager.GetState() == GameManager.eGameState.eGameState_GAMEOVER);
		Assert.Contains("BOOOM!", Output);
		Assert.True(Find("CrashMessage(Clone)"));

		ToGame();
		Launch(23);
		Do("tilt -1");
		Until(() => Manager.GetState() == GameManager.eGameState.eGameState_GAMEOVER);
		Assert.True(Find("FallMessage(Clone)"));
	}

	[Fact]
	public void RampsBounceAsJumpCombosAndHoopsScoreByCloseness()
	{
		ToGame();
		Launch(23);
		Until(() => Output.Contains("sound ramp"));
		// Leaving a ramp must throw the tyre upward faster than 4.
		Assert.True(Find("Tyre").rigidbody.velocity.y > 4);
		Assert.Contains("draw combo-jump", Show());
		int before = Score;
		GameObject hoop = Find("Hoop");
		Until(() => Output.Contains("sound hoop"));
		float distance = Vector3.Distance(Tyre.position, hoop.transform.position);
		// The perfect-hoop sign appears exactly when the tyre passes closer than 0.8 to the hoop's
		// centre.
		Assert.Equal(distance < 0.8f, (bool)Find("RecogniserPerfectHoop(Clone)"));
		Assert.Contains("draw combo-hoop", Show());
		Frames(61);
		// A hoop pays 10 + (int)(1000 * (1 - distance)), doubled by the jump combo; for example, a
		// distance of 0.25 gives 760, then 1520.
		Assert.Equal(before + (10 + (int)(1000 * (1 - distance))) * 2, Score);
	}

	[Fact]
	public void HudShowsScoreDistanceTimerRedUnderTenCombosAndPause()
	{
		ToGame();
		Launch(0);
		Frames(60);
		string hud = Show();
		Assert.Contains("draw score-panel 0 533 228 111", hud);
		Assert.Contains("draw distance-panel 732 529 228 111", hud);
		Assert.Contains("button pause-button 869 0 91 91", hud);
		Assert.Contains("draw hud-digit-", hud);
		// Sixty frames in, the timer's first digit is 5 at x 424.
		Assert.Contains("draw timer-digit-5 424 100 64 64", hud);
		Until(() => Output.Contains("sound ramp"));
		Assert.Contains("draw combo-jump", Show());
		// The lane at z = 1.15 is the one the time-up test survives in until time runs out.
		Steer(1.15f);
		Until(() => TimeLeft < 9.9f);
		// Under ten seconds, one digit 9 is drawn at x 448 with a red tint.
		Assert.Contains("draw timer-digit-9 448 100 64 64 color 1 0.5 0.5 1", Show());
	}

	[Fact]
	public void PauseStopsTimeContinueResumesSoundSwitchesAndQuitLeaves()
	{
		ToGame();
		Launch(23);
		// Taps aim at button centres: the pause button at 869 0 91 91 is centred near 914 45, and
		// the sound button at 558 317 134 134 near 625 384.
		Do("tap 914 45", "frames 2");
		Assert.True(Manager.GetPaused());
		Assert.Equal(0, Time.timeScale);
		float x = Tyre.position.x, left = TimeLeft;
		Frames(30);
		// With timeScale at 0, the tyre and timer must not change over 30 frames.
		Assert.Equal(x, Tyre.position.x);
		Assert.Equal(left, TimeLeft);
		Assert.Contains("button sound-on-button 558 317 134 134", Show());
		Do("tap 625 384", "frames 2");
		Assert.Equal(0, AudioListener.volume);
		Assert.Contains("SoundActive=0", File.ReadAllText("playerprefs.txt"));
		Do("tap 480 384", "frames 10");
		Assert.False(Manager.GetPaused());
		Assert.True(Tyre.position.x < x);
		// Quitting from the pause menu must leave timeScale back at 1, or the Frontend would stay
		// frozen.
		Do("tap 914 45", "frames 2", "tap 335 384", "frames 2");
		Assert.Equal("Frontend", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TimeUpEndsTheGameAndTheReviewCountsUpSubmitsRetriesAndExits()
	{
		ToGame();
		Launch(23);
		Steer(1.15f);
		// Running out the full time can take up to 4000 frames.
		Until(() => Manager.GetState() == GameManager.eGameState.eGameState_GAMEOVER, 4000);
		Assert.Equal(0, TimeLeft);
		Assert.True(Find("TimeUpMessage(Clone)"));
		Assert.False(Find("RecogniserCheckpoint(Clone)"));
		// The review must not open within 170 frames of game over; it may open any time after
		// that.
		Frames(170);
		Assert.False(Find("GameReview(Clone)"));
		Until(() => Find("GameReview(Clone)"));
		ScoreManagerScript totals = Script<ScoreManagerScript>("ScoreManager");
		int score = totals.GetScore(), distance = totals.GetDist();
		Until(() => Output.Contains("leaderboard "));
		// Leaderboard 1096657 receives score plus distance, and leaderboard 1096667 receives the
		// distance alone.
		Assert.Contains("leaderboard 1096657 score " + (score + distance) + "\n", Output);
		Assert.Contains("leaderboard 1096667 score " + distance + "\n", Output);
		// The retry tap reloads Game01 with the score back at 0.
		Do("tap 684 472");
		Frames(1);
		Assert.Equal("Game01", Application.loadedLevelName);
		Assert.Equal(0, Score);
		Launch(0);
		Do("tilt -1");
		Until(() => Find("GameReview(Clone)"), 600);
		// A second distance submission shows that the review of the second game has finished
		// posting before exit is tapped.
		Until(() => Printed("leaderboard 1096667") == 2);
		Do("tap 780 135", "frames 1");
		Assert.Equal("Frontend", Application.loadedLevelName);
	}

	[Fact]
	public void ReviewPostsTheResultAndShowsTheFailedPanelForTheSameTweetTwice()
	{
		ToGame();
		Launch(23);
		Do("tilt -1");
		Until(() => Output.Contains("leaderboard 1096667"), 600);
		Do("tap 335 478", "frames 1", "tap 335 478", "frames 1");
		Assert.Contains("facebook POST /me/feed/ I travelled ", Output);
		Frames(1);
		Assert.Contains("draw facebook-posted-panel", Show());
		Do("tap 512 478", "frames 1", "tap 512 478", "frames 2");
		// The first twitter post line is cut out so the same text can be counted after a second
		// game.
		string post = Output.Substring(Output.IndexOf("twitter post "));
		post = post.Substring(0, post.IndexOf('\n'));
		string review = Show();
		Assert.Contains("draw twitter-posted-panel", review);
		Assert.Contains("button twitter-done", review);

		Do("tap 684 472");
		Frames(1);
		Launch(23);
		Do("tilt -1");
		Until(() => Printed("leaderboard 1096667") == 2, 600);
		Do("tap 512 478", "frames 2");
		// The identical text is sent twice, and the duplicate is refused, so the failed panel
		// offers posting again.
		Assert.Equal(2, Printed(post + "\n"));
		Assert.Contains("requestFailedEvent. error: duplicate", Output);
		review = Show();
		Assert.Contains("draw post-failed-panel", review);
		Assert.Contains("button twitter-post", review);
	}

	[Fact]
	public void DecorAndEffectsMoveSwaySpinScaleFadeFollowAndReplaceThemselves()
	{
		ToFrontend();
		// Set to move another object, the movers move that one and stay where they are.
		GameObject mover = new GameObject("Mover"), moved = new GameObject("Moved"), movedIn = new GameObject("MovedIn");
		MoveTo to = mover.AddComponent<MoveTo>();
		to.objectToMove = moved;
		to.PositionToMoveTo = new Vector3(3, 0, 0);
		MoveInFrom from = mover.AddComponent<MoveInFrom>();
		from.objectToMove = movedIn;
		from.PositionToMoveFrom = new Vector3(0, 6, 0);
		GuiPulse pulse = mover.AddComponent<GuiPulse>();
		pulse.objectToMove = moved;
		pulse.PositionToMoveFrom = new Vector3(2, 2, 2);
		// One frame in, the object moving in from y = 6 is still above 5; by the later check it
		// has reached 0.
		Frames(1);
		Assert.True(movedIn.transform.position.y > 5);
		Vector3 background = Find("Background").transform.position, swaying = Find("Spanner").transform.position;
		Frames(10);
		Assert.True(Find("Background").transform.position.x > background.x);
		Assert.NotEqual(swaying.y, Find("Spanner").transform.position.y);
		Assert.NotEqual(Quaternion.identity.w, Find("Cog").transform.rotation.w);
		Assert.True(Find("Clouds").renderer.material.mainTextureOffset.x > 0);
		Assert.InRange(Find("Title").renderer.material.color.a, 0.5f, 0.8f);
		Frames(150);
		// After 161 frames the tweens have ended at their targets, and the mover itself is left
		// unmoved and unscaled.
		Assert.Equal(4, Find("Logo").transform.position.y, 3);
		Assert.Equal(-6, Find("MenuTyre").transform.position.x, 3);
		Assert.Equal(1.25f, Find("PlayGlow").transform.localScale.x, 3);
		Assert.InRange(Find("Cloud").transform.position.x, 5, 7);
		Assert.Equal(3, moved.transform.position.x, 3);
		Assert.Equal(2, moved.transform.localScale.x, 3);
		Assert.Equal(0, movedIn.transform.position.y, 3);
		Assert.Equal(Vector3.zero, mover.transform.position);
		Assert.Equal(Vector3.one, mover.transform.localScale);

		Do("tap 480 265");
		UntilLevel("Game01");
		Until(() => Find("RecogniserWheelspin(Clone)"));
		Transform hint = Find("RecogniserWheelspin(Clone)").transform;
		Frames(10);
		Assert.True(hint.position.y > 0);
		// The spanner spawner removes itself once it has placed its spanner.
		Assert.False(Find("SpannerSpawner"));
		Transform spanner = Find("BronzeSpanner(Clone)").transform;
		Assert.NotEqual(1, spanner.rotation.w, 3);
		Launch(23);
		Assert.Equal(Find("Tyre").transform.position.x, Find("CameraRig").transform.position.x);
		// The pad placeholder has been replaced by the pad it stands for.
		Assert.False(Find("PadPlaceholder"));
		GameObject pip = Find("PipGo(Clone)");
		Vector3 scale = pip.transform.localScale;
		Frames(10);
		// The go pip grows and fades, and is later removed.
		Assert.True(pip.transform.localScale.x > scale.x);
		Assert.True(pip.GetComponent<GUITexture>().color.a < 1);
		Until(() => Output.Contains("sound ramp"));
		Assert.True(Find("BoostPad(Clone)"));
		Until(() => !Find("PipGo(Clone)"));
		Until(() => !Find("TyreStartEffect(Clone)"));
		Assert.True(Tyre.position.x < -90);
	}

	[Fact]
	public void SamplesMoveToAndFroRockAndTheLinkOpensTheLibraryPage()
	{
		Begin("Samples");
		Frames(1);
		Transform mover = Find("MoveSample").transform, rocker = Find("RotateSample").transform;
		// Starting highest at -10 and lowest at 0 lets the first sampled positions replace them,
		// so the bounds come from the 240 frames.
		float lowest = 0, highest = -10;
		for (int i = 0; i < 240; i++)
		{
			Frames(1);
			lowest = System.Math.Min(lowest, mover.position.x);
			highest = System.Math.Max(highest, mover.position.x);
		}
		// The sample moves between x = -2 and x = 0, checked to two decimals.
		Assert.Equal(-2, lowest, 2);
		Assert.Equal(0, highest, 2);
		Assert.NotEqual(1, rocker.rotation.w, 2);
		Assert.Contains("button http://itween.pixelplacement.com 596 40 232 20", Show());
		// The point 700 50 lies inside the link button at 596 40 232 20.
		Do("tap 700 50", "frames 1");
		Assert.Contains("open http://itween.pixelplacement.com", Output);
	}
}
