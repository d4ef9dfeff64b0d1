// Plays the engine's part for these scripts: builds the race scene as the editor wires it and runs
// its frames.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	static readonly string[] hidden = { "Count_3", "Count_2", "Count_1", "Go", "Level_complete", "level_fail", "Pause_panel", "MyCam" };

	public static GameObject Scene ()
	{
		// Old scripts leave the frame loop here, but Time and the scripts' static fields keep
		// their values.
		MonoBehaviour.scene.Clear ();
		Application.loadedLevel = 1;
		var car = new GameObject ("car");
		car.AddComponent<RCCCarControllerV2> ();
		foreach (var script in new Component[] { car.AddComponent<Fourplayer> (), car.AddComponent<GamePlay> (), car.AddComponent<ParkingScrpt> () })
			foreach (var field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				if (field.FieldType == typeof (GameObject[])) {
					// A GameObject[] field gets three objects; GloCube, for instance, becomes
					// GloCube_1, GloCube_2 and GloCube_3.
					field.SetValue (script, new[] { Make (field.Name + "_1"), Make (field.Name + "_2"), Make (field.Name + "_3") });
				} else if (field.FieldType == typeof (GameObject)) {
					field.SetValue (script, Make (field.Name));
				} else if (field.FieldType.IsSubclassOf (typeof (Component))) {
					var component = Make (field.Name).AddComponent (field.FieldType);
					// Rival cars also get the script that flags a loss when they touch the goal.
					if (component is RCCAICarController)
						component.gameObject.AddComponent<level_fail_opponent> ();
					field.SetValue (script, component);
				}
			}
		// breake was wired as a bare object in the loop, so its RCCUIController is added
		// afterwards.
		car.GetComponent<GamePlay> ().breake.AddComponent<RCCUIController> ();
		return car;
	}

	/// <summary>
	/// Names in hidden start inactive; any other name, for which Array.IndexOf gives -1, starts
	/// active.
	/// </summary>
	static GameObject Make (string name) => new GameObject (name) { activeSelf = Array.IndexOf (hidden, name) < 0 };

	public static void Run (float seconds)
	{
		// Frames are fixed at 0.05 s and their count is rounded, so 5.3 s runs 106 frames.
		for (var i = 0; i < Math.Round (seconds / 0.05f); i++)
			MonoBehaviour.Frame (0.05f);
	}

	public static Collider Trigger (string tag) => new GameObject (tag) { tag = tag }.AddComponent<Collider> ();

	public static void Main ()
	{
		// A rival reaches the goal first, the level fails and the player restarts it.
		var car = Scene ();
		Run (5.3f);
		// The rival must touch first: it sets the static flag that the car's goal contact then
		// reads as a loss.
		car.GetComponent<Fourplayer> ().Opponent_car1.gameObject.SendMessage ("OnTriggerEnter", Trigger ("complete"));
		car.SendMessage ("OnTriggerEnter", Trigger ("complete"));
		// restart clears that flag, so the next scene does not inherit the loss.
		car.GetComponent<GamePlay> ().restart ();

		// The player reaches a marker and parks, pauses, then reaches the goal first.
		car = Scene ();
		Run (5.3f);
		car.SendMessage ("OnTriggerEnter", Trigger ("GloCube"));
		car.SendMessage ("OnTriggerEnter", Trigger ("Finish"));
		Run (5);
		Console.WriteLine ($" gauge {car.GetComponent<ParkingScrpt> ().mySlider.value:F2}");
		var play = car.GetComponent<GamePlay> ();
		// While paused timeScale is 0, so the 20 frames of Run (1) add no time.
		play.pause ();
		Run (1);
		play.resume ();
		car.SendMessage ("OnTriggerEnter", Trigger ("complete"));
		// The result panel appears between 7.3 and 7.7 s after the goal, within these 8 s.
		Run (8);
		play.next ();
		play.menu ();
		Console.WriteLine ($" level {main_menu.levelNo}");
	}
}
