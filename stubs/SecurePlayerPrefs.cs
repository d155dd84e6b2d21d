// Stands in for the outside SecurePlayerPrefs package: the value is kept in PlayerPrefs together
// with a hash of the value, the key and the hash key, and it comes back only while that hash still
// matches, so a value edited by hand comes back empty. An integrity check, not a way to hide data.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class SecurePlayerPrefs
{
	static string Hash(string key, string value, string hashKey)
	{
		return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(key + "\n" + value + "\n" + hashKey)));
	}

	public static bool HasKey(string key) { return PlayerPrefs.HasKey(key); }

	public static void SetString(string key, string value, string hashKey)
	{
		PlayerPrefs.SetString(key, value);
		PlayerPrefs.SetString(key + "_h", Hash(key, value, hashKey));
	}

	public static string GetString(string key, string hashKey)
	{
		string value = PlayerPrefs.GetString(key);
		return PlayerPrefs.GetString(key + "_h") == Hash(key, value, hashKey) ? value : "";
	}
}
