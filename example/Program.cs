// The start: does the engine host's part. It builds and loads the game's scene, runs the loop and
// reads the player's input from standard input, one command a line:
//   click NAME | down NAME | up NAME | exit NAME | drag DX DY | key Escape | gyro X Y | wait SECONDS
//   show NAME | prefs | quit
// Options: --prefs FILE  --fb-user NAME  --fb-file FILE  --lang LANGUAGE  --seed N
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var opt = new Dictionary<string, string> { ["--prefs"] = "game.prefs", ["--fb-user"] = "Player", ["--fb-file"] = "facebook.scores", ["--lang"] = "English" };
		for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i]] = args[i + 1];
		int? seed = opt.TryGetValue("--seed", out string s) ? int.Parse(s) : null;
		Scene.Build(opt["--prefs"], Enum.Parse<SystemLanguage>(opt["--lang"]), seed, opt["--fb-user"], opt["--fb-file"]);
		Engine.Frame();

		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			string arg = string.Join(" ", w.Skip(1));
			GameObject g = null;
			if (new[] { "click", "down", "up", "exit", "show" }.Contains(w[0]) && (g = Engine.Find(arg)) == null)
			{
				Console.WriteLine("no object named " + arg);
				continue;
			}
			// A line whose numbers or names don't parse, or that lacks them, is skipped.
			try
			{
				switch (w[0])
				{
					case "click": Engine.Press(g); Engine.Wait(0.1f); Engine.Release(g); Engine.Frame(); break;
					case "down": Engine.Press(g); Engine.Frame(); break;
					case "up": Engine.Release(g); Engine.Frame(); break;
					case "exit": Engine.Leave(g); Engine.Frame(); break;
					case "drag": Engine.Drag(new Vector2(float.Parse(w[1]), float.Parse(w[2]))); Engine.Frame(); break;
					case "key": Engine.Key(Enum.Parse<KeyCode>(w[1])); Engine.Frame(); break;
					case "gyro": Input.gyro.rotationRate = new Vector3(float.Parse(w[1]), float.Parse(w[2])); break;
					case "wait": Engine.Wait(float.Parse(w[1])); break;
					case "show": foreach (GameObject o in Engine.FindAll(arg)) Show(o); break;
					case "prefs": Console.WriteLine(File.Exists(opt["--prefs"]) ? File.ReadAllText(opt["--prefs"]).TrimEnd() : "(no saved prefs)"); break;
					case "quit": Application.Quit(); break;
					default: Console.WriteLine("unknown command " + w[0]); break;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("not understood: " + line.Trim());
			}
		}
		Engine.Quit();
		return 0;
	}

	// Whether the object is active, then each component's public values of simple type.
	static void Show(GameObject g)
	{
		Console.WriteLine(g.name + ": " + (g.activeInHierarchy ? "active" : g.activeSelf ? "active, under an inactive parent" : "inactive")
			+ " at " + g.transform.position);
		foreach (Component c in g.GetComponents(typeof(Component)))
		{
			if (c is Transform) continue;
			var values = new List<string>();
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (Simple(f.FieldType)) values.Add(f.Name + "=" + Value(f.GetValue(c)));
			if (!(c is MonoBehaviour))
				foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (Simple(p.PropertyType) && p.GetIndexParameters().Length == 0) values.Add(p.Name + "=" + Value(p.GetValue(c)));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}

	static bool Simple(Type t)
	{
		return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Color)
			|| t == typeof(Sprite) || t == typeof(Material);
	}

	static string Value(object v)
	{
		return v is string s ? "\"" + s.Replace("\n", "\\n") + "\"" : v is Material m ? "color " + m.color + " offset " + m.mainTextureOffset : v?.ToString() ?? "null";
	}
}
