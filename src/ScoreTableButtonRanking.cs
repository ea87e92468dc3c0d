/*
 * On a mouse release over its GUI texture, plays its sound, submits Controller.record through
 * GoogleGPGS and shows that leaderboard.
 */
using UnityEngine;

public class ScoreTableButtonRanking : MonoBehaviour
{
	void Update ()
	{
		if(Input.GetMouseButtonUp(0) &&	this.guiTexture.HitTest(Input.mousePosition) ){
			audio.Play();
	 
			GoogleGPGS.Instance().SubmitScore("LEADERBOARD_ID", (long)Controller.record);
			GoogleGPGS.Instance().ShowLeaderboard("LEADERBOARD_ID");
		}
	}
}
