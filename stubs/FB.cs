// Stands in for the Facebook sign-in and its score service. Logging in succeeds as the user whom
// the start names (no credentials exist here); users' scores are kept in a file that the start
// names, so runs as different users share one list. Each call prints one line.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class FB
{
	public static string User = "Player";
	public static string ScoreFile;
	public static bool IsLoggedIn;

	public static void Login()
	{
		IsLoggedIn = true;
		Engine.Print("facebook: logged in as " + User);
	}

	public static void Logout()
	{
		IsLoggedIn = false;
		Engine.Print("facebook: logged out");
	}

	static bool NotLoggedIn()
	{
		if (!IsLoggedIn) Engine.Print("facebook: not logged in");
		return !IsLoggedIn;
	}

	static Dictionary<string, int> Read()
	{
		var d = new Dictionary<string, int>();
		if (ScoreFile != null && File.Exists(ScoreFile))
			foreach (string line in File.ReadAllLines(ScoreFile))
			{
				int tab = line.LastIndexOf('\t');
				d[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
			}
		return d;
	}

	public static void PostScore(int score)
	{
		if (NotLoggedIn()) return;
		var d = Read();
		d[User] = score;
		if (ScoreFile != null) File.WriteAllLines(ScoreFile, d.Select(e => e.Key + "\t" + e.Value));
		Engine.Print("facebook: score " + score + " posted for " + User);
	}

	public static List<KeyValuePair<string, int>> Scores()
	{
		if (NotLoggedIn()) return new List<KeyValuePair<string, int>>();
		var d = Read().ToList();
		Engine.Print("facebook: " + d.Count + " scores read");
		return d;
	}

	public static void Feed(string message) { if (!NotLoggedIn()) Engine.Print("facebook: feed post \"" + message + "\""); }
	public static void Invite() { if (!NotLoggedIn()) Engine.Print("facebook: invite sent"); }
}
