using UnityEngine;
using Xunit;

public class PlayTests : Session
{
	[Fact]
	public void PrepareScoreKeepsTheBestWhereACrashComparesIt()
	{
		PlayerPrefs.SetInt("Easy Score", 30);
		PrepareScore prepare = Program.Script<PrepareScore>("prepare score", true);
		prepare.scoreDiff = "Easy Score";
		CountPoints points = Program.Script<CountPoints>("scoring trigger", true);
		points.Score = prepare.Score;
		IfDead player = Program.Script<IfDead>("player", true);
		player.score = prepare.Score;
		player.play.SetActive(true);
		player.playEasy.SetActive(true);
		Collider obstacle = Program.Prefab("obstacle", "Obstacle").GetComponent<Collider>();

		GameObject.Frame(0.017f);
		for (int i = 0; i < 5; i++)
			points.gameObject.SendMessage("OnTriggerEnter", obstacle);
		player.gameObject.SendMessage("OnTriggerEnter", obstacle);

		Assert.Equal(30, PlayerPrefs.GetInt("Easy Score"));
	}
}
