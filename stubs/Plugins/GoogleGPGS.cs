// Stand-in for the Google Play Games SDK: signs in nowhere and keeps no leaderboard; it records each
// call for the host and the tests.
using UnityEngine;

public class GoogleGPGS
{
	static readonly GoogleGPGS instance = new GoogleGPGS ();

	public static GoogleGPGS Instance ()
	{
		return instance;
	}

	public void SubmitScore (string leaderboardId, long score)
	{
		Engine.Record ("Google Play Games SubmitScore " + leaderboardId + " " + score);
	}

	public void ShowLeaderboard (string leaderboardId)
	{
		Engine.Record ("Google Play Games ShowLeaderboard " + leaderboardId);
	}
}
