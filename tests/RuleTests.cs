// The rules that the jobs rest on, played in the example's levels.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class RuleTests
{
	[Fact]
	public void SpeedAddsDistanceBoostAndShieldBonusesUnderACapThatRisesWithDistance()
	{
		ToGame();
		Launch(0);
		RoadManager road = Script<RoadManager>("Road");
		// A distance of 800 adds 0.8, and timers of 10 keep both the boost bonus and the shield
		// bonus active.
		road.DistanceCovered = 800;
		TyreScript.BoostTimer = TyreScript.ShieldTimer = 10;
		Frames(1);
		// 15 + 0.8 + 5 + 5 = 25.8.
		Assert.Equal(15 + 0.8f + 5 + 5, Manager.WantedSpeed, 1);
		Manager.defaultspeed = 30;
		Frames(1);
		// A base of 30 would give 30 + 0.8 + 10 = 40.8, but the cap of 33 plus the distance share
		// holds it at 33.8.
		Assert.Equal(33 + 0.8f, Manager.WantedSpeed, 1);
	}

	[Fact]
	public void CheckpointThresholdsGrowByFiftyAndDifficultyRisesWithTheSectionCount()
	{
		ToGame();
		RoadManager road = Script<RoadManager>("Road");
		Frames(5);
		// At each threshold, one short keeps the distance (849 stays 849), while crossing it
		// resets the distance to 0; the next threshold is 50 higher.
		foreach (int threshold in new[] { 850, 900 })
		{
			road.AddDist(threshold - 1);
			Frames(1);
			Assert.Equal(threshold - 1, road.DistanceCovered);
			road.AddDist(2);
			Frames(1);
			Assert.Equal(0, road.DistanceCovered);
		}

		List<string> placed = new List<string>();
		for (int i = 0; i < 60; i++)
		{
			Vector3 at = new Vector3(-5000 - 100 * i, 0, 0);
			road.DrawAnotherSetionAt(at);
			// The section placed is the root object standing at exactly that x.
			placed.Add(Engine.Objects.First(o => o.transform.parent == null && o.transform.position.x == at.x).name);
		}
		Assert.Equal("CheckpointSection(Clone)", placed[0]);
		Assert.DoesNotContain("CheckpointSection(Clone)", placed.Skip(1));
		Assert.All(placed.Skip(1), name => Assert.StartsWith("RoadSection", name));
		// Sections 0 to 18 are only easy, sections 19 to 38 include medium but no hard, and hard
		// appears only from section 39.
		Assert.DoesNotContain(placed.Take(19), name => name.Contains("Medium") || name.Contains("Hard"));
		Assert.Contains(placed.Skip(19).Take(20), name => name.Contains("Medium"));
		Assert.DoesNotContain(placed.Skip(19).Take(20), name => name.Contains("Hard"));
		Assert.Contains(placed.Skip(39), name => name.Contains("Hard"));
	}

	[Fact]
	public void CombosPayTheirScoreTimesTheirCountAfterASecondAndMoreThanFiveAtOnce()
	{
		ToGame();
		Frames(1);
		ComboIndicatorScript combos = Script<ComboIndicatorScript>("ComboIndicator");
		combos.AddCombo(ComboScript.eComboTypes.Stunt, 100);
		Frames(30);
		// The hoop arrives 30 frames after the stunt, so both count as one combo of two.
		combos.AddCombo(ComboScript.eComboTypes.Hoop, 50);
		Frames(55);
		Assert.Equal(0, Score);
		Assert.Contains("draw combo-x2", Show());
		Frames(10);
		// (100 + 50) * 2 = 300 is paid between 85 and 95 frames after the first combo.
		Assert.Equal(150 * 2, Score);

		for (int i = 0; i < 6; i++) combos.AddCombo(ComboScript.eComboTypes.Smash, 10);
		Frames(1);
		// Six combos pay at once without waiting: 60 * 6 = 360, on top of the earlier 300.
		Assert.Equal(300 + 60 * 6, Score);
		Assert.True(Find("RecogniserMassiveCombo(Clone)"));
	}

	[Fact]
	public void CheckpointTimeIsCappedAtTheMaximumAndRunningOutEndsTheGame()
	{
		ToGame();
		TimerScript timer = Script<TimerScript>("Timer");
		timer.TimeRemaining = 10;
		timer.AddTime(20);
		// 10 + 20 = 30, while 30 + 60 is capped at 60.
		Assert.Equal(30, timer.TimeRemaining);
		timer.AddTime(60);
		Assert.Equal(60, timer.TimeRemaining);
		Launch(0);
		timer.TimeRemaining = 0.01f;
		Frames(2);
		Assert.Equal(GameManager.eGameState.eGameState_GAMEOVER, Manager.GetState());
		Assert.True(Find("TimeUpMessage(Clone)"));
	}

	static int Stunts() { return Engine.Objects.Count(o => o.name == "StuntEffect(Clone)"); }

	[Fact]
	public void AStuntSpinsForAFullTurnBeforeTheNextAndADeadTyreDoesNone()
	{
		ToGame();
		Launch(23);
		Until(() => TyreScript.GetHeight() > 1);
		// Keys pressed inside one spin leave one effect; after 35 frames the spin is done and z
		// adds a second.
		Do("key x", "frames 1", "key z", "frames 35");
		Assert.Equal(1, Stunts());
		Do("key z", "frames 1");
		Assert.Equal(2, Stunts());

		Until(() => Printed("sound ramp") == 2);
		Until(() => TyreScript.GetHeight() > 1);
		// Game over is forced while the tyre is airborne, so only being dead stops the stunt.
		Manager.GameOver(GameManager.GameOverType.Crash);
		int before = Stunts();
		Do("key z", "frames 1");
		Assert.Equal(before, Stunts());
	}

	[Fact]
	public void TheBubbleTakesAnObstacleAndIsUsedUp()
	{
		ToGame();
		Launch(23);
		Until(() => TyreScript.GetBubbleActive());
		Steer(-2);
		Until(() => !TyreScript.GetBubbleActive());
		Assert.True(Find("BarrelDebris(Clone)"));
		Assert.False(Find("HardenedWheelGFX").renderer.enabled);
		Assert.True(Find("NormalWheelGFX").renderer.enabled);
		Frames(10);
		Assert.Equal(GameManager.eGameState.eGameState_PLAY, Manager.GetState());
	}

	/// <summary>The numbers the review draws: score, distance and total, read off its digits.</summary>
	static int[] ReviewNumbers()
	{
		string[][] digits = GUI.Calls.Where(c => c.StartsWith("draw review-digit-")).Select(c => c.Split(' ')).ToArray();
		string Number(System.Func<string[], bool> which) => string.Concat(digits.Where(which).Select(d => d[1].Substring("review-digit-".Length)));
		// Each call splits into draw, name, x, y, width: digits 64 wide form the total, and
		// narrower ones form the score left of x = 480 or the distance from 480 on.
		string score = Number(d => d[4] != "64" && float.Parse(d[2]) < 480), distance = Number(d => d[4] != "64" && float.Parse(d[2]) >= 480), total = Number(d => d[4] == "64");
		// A number with no digits drawn yet reads as -1.
		return new[] { score, distance, total }.Select(n => n.Length == 0 ? -1 : int.Parse(n)).ToArray();
	}

	[Fact]
	public void TheReviewCountsUpToTheScoreAndDistanceAndTotalsThem()
	{
		ToGame();
		Launch(23);
		Do("tilt -1");
		Until(() => Find("GameReview(Clone)"), 600);
		ScoreManagerScript totals = Script<ScoreManagerScript>("ScoreManager");
		int score = totals.GetScore(), distance = totals.GetDist();
		Until(() => ReviewNumbers()[0] > 0);
		Assert.InRange(ReviewNumbers()[0], 1, score - 1);
		// The count-up must reach the total within 120 frames of first showing the score.
		Until(() => ReviewNumbers()[2] == score + distance, 120);
		Frames(1);
		Assert.Equal(new[] { score, distance, score + distance }, ReviewNumbers());
	}
}
