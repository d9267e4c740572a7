using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share statics, as in the engine, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a level through the example's builder, as after a fresh start, and plays it by frames and clicks.
static class Play
{
	public static StringWriter output;
	public static readonly string folder = Directory.CreateTempSubdirectory().FullName;

	public static void Level(int level)
	{
		Time.timeScale = 1;
		PauseButton.time = 1;
		Buttons.slider = PMB.PMBSlider = MasterPMB.PMBSlider = 1;
		MasterBall.@record = 0;
		Input.held.Clear();
		Application.persistentDataPath = folder;
		output = new StringWriter();
		Console.SetOut(output);
		Engine.builder = Levels.Build;
		Engine.Load(level);
		Frames(1);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
		}
	}

	// Clicks the last drawn control with that text or kind, at that fraction of its width, then
	// runs the frame that draws what the click did.
	public static void Click(string text, float across = 0)
	{
		Drawn drawn = GUI.drawn.Last(d => d.text == text || d.kind == text);
		Engine.Click(drawn.rect.x + 1 + across * (drawn.rect.width - 2), drawn.rect.y + 1);
		Frames(1);
	}

	// Starts the level and taps to begin.
	public static void Begin(int level)
	{
		Level(level);
		Click("Tap to play");
	}

	public static bool Shows(string text) => GUI.drawn.Any(d => d.text == text);

	public static T Get<T>(string name) where T : Component => (T)GameObject.Find(name).GetComponent(typeof(T));

	// Puts the ball at x, y and runs a frame.
	public static void Ball(float x, float y)
	{
		GameObject.Find("Ball").transform.position = new Vector3(x, y, 0);
		Frames(1);
	}
}
