// The host's part, which the engine does in the real game: it builds the three levels as the
// scenes held them, loads level 0 and runs frames on commands read from standard input, printing
// the screen after each. An argument, where given, is the folder for Application.persistentDataPath.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds one level's objects when Engine.Load calls it through Engine.builder; Load empties the
/// object list first, so each call makes the whole scene anew.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Level 0 gets only the menu and a still body; level 1 gets Ball, GUISCORE and PMB; any other
	/// number gets the MasterBall set with Save and Load.
	/// </summary>
	public static void Build(int level)
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<AudioSource>();
		Add<FadeOUT>(camera);
		FadeIN fadeIn = Add<FadeIN>(camera);
		if (level == 0)
		{
			Add<Buttons>(camera);
			fadeIn.ball = Make("Still body", 0, 0);
			fadeIn.ball.AddComponent<Rigidbody>();
			return;
		}
		// The ball starts at y -3, just above the player paddle's box, which spans -3.45 to -3.15.
		GameObject ball = Make("Ball", 0, -3);
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<AudioSource>();
		fadeIn.ball = ball;
		GameObject player = Solid("Player", 0, -3.3f, 1, 0.3f);
		GameObject enemy = Solid("Enemy", 0, 3.3f, 1, 0.3f);
		// Inner wall faces at ±2.8 leave a paddle 1 wide room to centre between -2.3 and 2.3.
		Solid("Wall left", -3.3f, 0, 1, 8);
		Solid("Wall right", 3.3f, 0, 1, 8);
		Add<Player>(player);
		Add<Enemy>(enemy).Ball = ball;
		Add<PauseButton>(camera);
		Add<TAP4PLAY>(camera);
		Add<Bool>(camera);
		Add<PauseEffect>(Make("Pause overlay", 0, 0));
		if (level == 1)
		{
			Ball script = Add<Ball>(ball);
			script.player = player;
			script.enemy = enemy;
			GUISCORE score = Add<GUISCORE>(camera);
			score.pScore = Text("Player score", 0.3f);
			score.eScore = Text("Enemy score", 0.7f);
			Add<PMB>(camera);
			return;
		}
		MasterBall master = Add<MasterBall>(ball);
		master.player = player;
		master.enemy = enemy;
		Add<ScoreMaster>(camera).Score = Text("Score", 0.5f);
		Add<MasterPMB>(camera);
		Add<Save>(camera);
		Add<Load>(camera);
	}

	/// <summary>
	/// Each object made here gets a Renderer, so Print lists it under shown while that Renderer is
	/// enabled.
	/// </summary>
	static GameObject Make(string name, float x, float y)
	{
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		made.AddComponent<Renderer>();
		return made;
	}

	static GameObject Solid(string name, float x, float y, float width, float height)
	{
		GameObject solid = Make(name, x, y);
		solid.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
		return solid;
	}

	/// <summary>
	/// Text holders have no Renderer, so Print shows them only as text lines, and only while the
	/// GUIText is enabled.
	/// </summary>
	static GUIText Text(string name, float y)
	{
		GameObject holder = new GameObject(name);
		holder.transform.position = new Vector3(0.5f, y, 0);
		return holder.AddComponent<GUIText>();
	}

	// Adds a script with a blank placeholder, named after its field, for each sound and texture.
	static T Add<T>(GameObject holder) where T : Component, new()
	{
		T script = holder.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			// These names are what the stubs print, as in sound clickaudio or texture Tex.
			if (field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Texture2D))
			{
				UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				art.name = field.Name;
				field.SetValue(script, art);
			}
		}
		return script;
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length > 0)
		{
			Application.persistentDataPath = args[0];
		}
		Run(Console.In);
	}

	public static void Run(TextReader input)
	{
		// The builder must be set before the first Load, which calls it.
		Engine.builder = Levels.Build;
		Engine.Load(0);
		string line;
		// The loop ends at the end of input, or after a command that calls Application.Quit, which
		// still prints; for example frames 1, click, click, frames 1, where the second click
		// quits, prints three screens.
		while (!Application.quitting && (line = input.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch (words.Length > 0 ? words[0] : string.Empty)
			{
				case "frames":
					// The count is parsed on each pass, and a quit stops the remaining frames.
					for (int i = 0; i < int.Parse(words[1]) && !Application.quitting; i++)
					{
						Engine.Frame();
					}
					break;
				case "click":
					// Engine.Click itself runs one frame with the tap.
					Engine.Click(float.Parse(words[1]), float.Parse(words[2]));
					break;
				case "hold":
					Input.held.Add(words[1]);
					break;
				case "release":
					Input.held.Remove(words[1]);
					break;
				default:
					Console.WriteLine("commands: frames N, click X Y, hold NAME, release NAME");
					// continue skips Print, so an empty or unknown line shows only the help.
					continue;
			}
			Print();
		}
	}

	/// <summary>
	/// Lists the controls from the last frame's OnGUI pass, then walks the objects in creation
	/// order.
	/// </summary>
	static void Print()
	{
		Console.WriteLine("level " + Engine.level);
		foreach (Drawn drawn in GUI.drawn)
		{
			Console.WriteLine($"  {drawn.kind} \"{drawn.text}\" at {drawn.rect.x:0},{drawn.rect.y:0} size {drawn.rect.width:0}x{drawn.rect.height:0}");
		}
		string shown = string.Empty;
		foreach (GameObject o in Engine.objects)
		{
			if (o.GetComponent(typeof(GUIText)) is GUIText text && text.enabled)
			{
				Console.WriteLine($"  text {o.name}: {text.text}");
			}
			if (o.GetComponent(typeof(Renderer)) is Renderer renderer && renderer.enabled)
			{
				shown += " [" + o.name + "]";
			}
			if (o.name == "Ball" || o.name == "Player" || o.name == "Enemy")
			{
				Console.WriteLine($"  {o.name} at {o.transform.position.x:0.00},{o.transform.position.y:0.00}");
			}
		}
		Console.WriteLine("  shown:" + shown);
	}
}
