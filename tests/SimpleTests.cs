/*
 * Plays level 1: the frozen start, paddle limits, scoring, bounces and the end of a round at ten
 * points, each test starting from a fresh Play.Begin or Play.Level.
 */
using UnityEngine;
using Xunit;

public class SimpleTests
{
	[Fact]
	public void LevelWaitsForATapWithTimeFrozen()
	{
		Play.Level(1);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Play.Shows("Tap to play"));
		Assert.False(Play.Shows(" "));
		Assert.False(Play.Get<GUIText>("Player score").enabled);
		Assert.True(Play.Get<Renderer>("Pause overlay").enabled);
		Assert.True(Play.Get<Player>("Player").enabled);
		Play.Click("Tap to play");
		Play.Frames(10);
		Assert.Equal(0, TAP4PLAY.bgn);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Play.Shows(" "));
		Assert.True(Play.Get<GUIText>("Player score").enabled);
		Assert.False(Play.Get<Renderer>("Pause overlay").enabled);
		Assert.All(GUI.drawn.FindAll(d => d.kind == "texture Tex"), d => Assert.Equal("alpha 0.00", d.text));
	}

	[Fact]
	public void PaddlesMoveAndStayInTheField()
	{
		Play.Begin(1);
		// The physics stub skips a kinematic ball, so it stays where Play.Ball puts it.
		GameObject.Find("Ball").rigidbody.isKinematic = true;
		Play.Ball(2.9f, 0);
		Input.held.Add("RIGHT");
		Play.Frames(100);
		// Wall inner faces at ±2.8, less a paddle half width of 0.5, give the 2.3 limit for both
		// paddles.
		Assert.Equal(2.3f, GameObject.Find("Player").transform.position.x);
		Assert.Equal(2.3f, GameObject.Find("Enemy").transform.position.x);
		Input.held.Clear();
		Input.held.Add("LEFT");
		Play.Ball(-2.9f, 0);
		Play.Frames(10);
		// Eleven frames, the one in Play.Ball and ten more, at 0.03 each take the paddle from 2.3
		// to 1.97.
		Assert.Equal(2.3f - 11 * 0.03f, GameObject.Find("Player").transform.position.x, 3);
		Play.Frames(200);
		Assert.Equal(-2.3f, GameObject.Find("Player").transform.position.x);
		Assert.Equal(-2.3f, GameObject.Find("Enemy").transform.position.x);
	}

	[Fact]
	public void PointsGoToTheSideTheBallPassed()
	{
		Play.Begin(1);
		Play.Ball(1, 3.7f);
		Assert.Equal(1, Ball.playerScore);
		Assert.Equal(3f, GameObject.Find("Ball").transform.position.y, 1);
		Play.Ball(-3.1f, 0);
		Assert.Equal(2, Ball.playerScore);
		Play.Ball(1, -3.7f);
		Assert.Equal(1, Ball.enemyScore);
		Assert.Equal(-3f, GameObject.Find("Ball").transform.position.y, 1);
		Assert.Equal("2", Play.Get<GUIText>("Player score").text);
		Assert.Equal("1", Play.Get<GUIText>("Enemy score").text);
		Assert.Contains("sound Xpssound", Play.output.ToString());
		Assert.Contains("sound Xessound", Play.output.ToString());
	}

	[Fact]
	public void BallBouncesOffPaddlesAndWallsWithSounds()
	{
		Play.Begin(1);
		Rigidbody ball = GameObject.Find("Ball").rigidbody;
		ball.velocity = new Vector3(0, -10, 0);
		// At 10 per second a frame moves 0.2: the frame in Play.Ball takes the ball to -3.1, above
		// the paddle top at -3.15, and the next to -3.3, inside it, where y reverses.
		Play.Ball(0, -2.9f);
		Play.Frames(2);
		Assert.True(ball.velocity.y > 0);
		Assert.Contains("sound colsound1 at volume 1.00", Play.output.ToString());
		ball.velocity = new Vector3(10, 0, 0);
		// 2.7 + 0.2 = 2.9 lies in the right wall; the start point is 0.6 from the wall's centre,
		// over half its width, so x reverses.
		Play.Ball(2.7f, 0);
		Assert.True(ball.velocity.x < 0);
		Assert.Contains("sound colsound2 at volume 1.00", Play.output.ToString());
		Assert.Equal(0, Ball.playerScore + Ball.enemyScore);
	}

	[Fact]
	public void TenPointsEndTheRoundUntilPlayAgain()
	{
		Play.Begin(1);
		for (int i = 0; i < 10; i++)
		{
			Play.Ball(0, 3.7f);
		}
		Play.Frames(1);
		Assert.True(Play.Shows("You are winner :)"));
		Assert.Equal(0, Time.timeScale);
		// The pause button is hidden while the round's menu shows.
		Assert.False(Play.Shows(" "));
		Play.Click("Play again");
		Assert.Equal(0, Ball.playerScore);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Play.Shows(" "));
		Assert.False(Play.Shows("You are winner :)"));
		for (int i = 0; i < 10; i++)
		{
			Play.Ball(0, -3.7f);
		}
		Assert.True(Play.Shows("You are loser :("));
		Play.Click("Main Menu");
		Play.Frames(30);
		Assert.Equal(0, Engine.level);
	}
}
