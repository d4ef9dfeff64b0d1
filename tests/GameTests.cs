/*
 * Runs the scripts under xUnit through the stub frame loop: each test gets a new instance and so a
 * fresh scene from Program.Scene, moves time with Program.Run and fakes contacts with Touch.
 * Assertions read object activity, Time.timeScale, Application.loadedLevel and static fields that
 * a new scene does not reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the scripts share static state, and a class runs its tests one after another.
public class GameTests
{
	readonly GameObject car;
	Fourplayer count => car.GetComponent<Fourplayer> ();
	GamePlay play => car.GetComponent<GamePlay> ();
	ParkingScrpt park => car.GetComponent<ParkingScrpt> ();

	public GameTests ()
	{
		// A test ending paused or completed leaves timeScale at 0, which Scene does not reset, so
		// later frames would add no time.
		Time.timeScale = 1;
		car = Program.Scene ();
	}

	static void Touch (GameObject by, string tag) => by.SendMessage ("OnTriggerEnter", Program.Trigger (tag));

	[Fact]
	public void CountdownHoldsTheCarsThenReleasesThem ()
	{
		var rivals = new[] { count.Opponent_car1, count.Opponent_car2, count.Opponent_car3, count.Opponent_car4, count.Opponent_car5, count.Opponent_car6 };
		var player = car.GetComponent<RCCCarControllerV2> ();
		// 4.8 s is 96 frames, still inside the countdown; 0.5 s more, 106 frames in all, passes
		// it.
		Program.Run (4.8f);
		Assert.True (count.car_cam.activeSelf && count.Go.activeSelf);
		Assert.False (player.enabled || rivals.Any (r => r.enabled) || Fourplayer.is_start);
		Program.Run (0.5f);
		Assert.True (Fourplayer.is_start && player.enabled && rivals.All (r => r.enabled));
		Assert.False (count.Go.activeSelf);
	}

	[Fact]
	public void GoalHoldsTheBrakeThenCompletesTheLevel ()
	{
		Program.Run (0.05f);
		Touch (car, "complete");
		Program.Run (0.05f);
		Assert.True (play.breake.GetComponent<RCCUIController> ().pressing);
		// Up to 7.35 s of frame time the panel stays hidden; the next 0.4 s brings it up.
		Program.Run (7.25f);
		Assert.False (play.Level_complete.activeSelf || play.level_fail.activeSelf);
		Program.Run (0.4f);
		Assert.True (play.Level_complete.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void RivalFirstFailsTheLevelAndRestartClearsIt ()
	{
		var rival = count.Opponent_car3.gameObject;
		Program.Run (0.05f);
		// Finish is not the goal tag, so the rival leaves the fail flag clear.
		Touch (rival, "Finish");
		Assert.False (level_fail_opponent.failopponent);
		Touch (rival, "complete");
		Touch (car, "complete");
		Assert.True (play.level_fail.activeSelf);
		Assert.Equal (0, Time.timeScale);
		play.restart ();
		Assert.False (level_fail_opponent.failopponent);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void PauseAndResume ()
	{
		play.pause ();
		Assert.True (play.Pause_panel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		play.resume ();
		Assert.False (play.Pause_panel.activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void NextRaisesTheLevelAndMenuLoadsTheMenu ()
	{
		// levelNo is static and other tests may have raised it, so the check is relative.
		var level = main_menu.levelNo;
		play.next ();
		Assert.Equal (level + 1, main_menu.levelNo);
		Assert.Equal (2, Application.loadedLevel);
		play.menu ();
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void MarkersShowOneAtATimeAndTheGaugeFillsAtTheGoal ()
	{
		bool[] Shown () => park.GloCube.Select (c => c.activeSelf).ToArray ();
		Program.Run (0.05f);
		Assert.Equal (new[] { true, false, false }, Shown ());
		Touch (car, "GloCube");
		Assert.Equal (new[] { false, true, false }, Shown ());
		Touch (car, "GloCube");
		Touch (car, "GloCube");
		Assert.Equal (new[] { false, false, false }, Shown ());
		Touch (car, "Finish");
		// After Finish, 6 s fill the gauge to its maximum; touching road then drains it to the
		// minimum.
		Program.Run (6);
		Assert.Equal (park.mySlider.maxValue, park.mySlider.value);
		Touch (car, "road");
		Program.Run (6);
		Assert.Equal (park.mySlider.minValue, park.mySlider.value);
	}
}
