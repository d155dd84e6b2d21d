using UnityEngine;

/// <summary>
/// Reports scores, times and achievement progress to the game service and opens its leaderboards.
/// </summary>
public class gamecenterKontrol : MonoBehaviour
{
	public string skorTablosu = "YOUR_LEADERBOARD_ID_SCORE";
	public string sureTablosu = "YOUR_LEADERBOARD_ID_TIME";

	public void SkorGonder(int skor)
	{
		Social.ReportScore(skor, skorTablosu, null);
	}

	public void SureGonder(int saniye)
	{
		Social.ReportScore(saniye, sureTablosu, null);
	}

	public void BasarimGonder(string id, double ilerleme)
	{
		Social.ReportProgress(id, ilerleme, null);
	}

	public void SkorTabloAc()
	{
		Social.ShowLeaderboardUI();
	}
}
