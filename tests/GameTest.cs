using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the start does, on a fresh PlayerPrefs file, and drives it with
/// the taps, keys and waits a player would give.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string prefs = Path.GetTempFileName(), fbFile = Path.GetTempFileName();
	protected oyunKontrol oyun;

	protected GameTest()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		File.Delete(prefs);
		File.Delete(fbFile);
		Engine.Out = TextWriter.Null;
		Start();
	}

	protected void Start(SystemLanguage language = SystemLanguage.English)
	{
		oyun = Scene.Build(prefs, language, 1, "Player", fbFile);
		Engine.Frame();
	}

	// A script that threw is logged by the engine and the game goes on; here it fails the test.
	public void Dispose()
	{
		Assert.DoesNotContain(Engine.Lines, l => l.StartsWith("exception in"));
		File.Delete(prefs);
		File.Delete(fbFile);
	}

	protected static GameObject O(string name) { return Engine.Find(name); }
	protected static T S<T>(string name) where T : Component { return O(name).GetComponent<T>(); }
	protected static bool Active(string name) { return O(name).activeInHierarchy; }
	protected static string Text(string name) { return S<TextMesh>(name)?.text ?? S<UnityEngine.UI.Text>(name).text; }
	protected static bool Printed(string line) { return Engine.Lines.Contains(line); }
	protected static void Wait(float seconds) { Engine.Wait(seconds); }
	protected static void Escape() { Engine.Key(KeyCode.Escape); Engine.Frame(); }

	protected static void Tap(string name)
	{
		Engine.Press(O(name));
		Engine.Wait(0.1f);
		Engine.Release(O(name));
		Engine.Frame();
	}

	protected string Saved() { return File.ReadAllText(prefs); }

	// Stores records as an earlier run would have, for the next start to read.
	protected void StoreRecords(params (string key, string value)[] records)
	{
		foreach (var (key, value) in records) SecurePlayerPrefs.SetString(key, value, oyun.hashKey);
		PlayerPrefs.Save();
	}

	// Starts a round from the main menu, past the how-to popup.
	protected void Play()
	{
		Tap("Baslat");
		if (Active("NasilSor")) Tap("NasilSorHayir");
		Wait(4.5f);
		Assert.True(oyun.OyunOynaniyor);
	}

	protected static void Gaps(params int[] gaps)
	{
		foreach (int s in gaps) Tap("El1.Aralik" + s);
	}
}
