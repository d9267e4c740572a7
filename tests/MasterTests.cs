/*
 * Plays level 2 through Play: each ball put past the enemy paddle at y 3.7 counts a point, one
 * past the player ends the round, and the best score is kept in data.dt in Play.folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MasterTests
{
	[Fact]
	public void OneMissEndsTheRoundWithItsMenu()
	{
		File.Delete(Path.Combine(Play.folder, "data.dt"));
		Play.Begin(2);
		Play.Ball(0, 3.7f);
		Play.Ball(0, 3.7f);
		Assert.Equal("2", Play.Get<GUIText>("Score").text);
		Assert.Equal(2, MasterBall.@record);
		Play.Ball(0, -3.7f);
		// One more frame lets the round's menu be drawn.
		Play.Frames(1);
		Assert.True(Play.Shows("Your score: 2"));
		Assert.Equal(0, Time.timeScale);
		// The pause button, drawn with text " ", is hidden while the menu shows.
		Assert.False(Play.Shows(" "));
		Play.Click("Best Score");
		Assert.True(Play.Shows("Best score: 2"));
		Play.Click("Back");
		Play.Click("Play again");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Shows("Your score: 2"));
		Play.Ball(0, -3.7f);
		Assert.True(Play.Shows("Your score: 0"));
		Play.Click("Main Menu");
		Play.Frames(30);
		Assert.Equal(0, Engine.level);
	}

	[Fact]
	public void BestScoreIsSavedAndLoadedInANewLevel()
	{
		Play.Begin(2);
		Play.Ball(0, 3.7f);
		Play.Ball(0, 3.7f);
		Play.Ball(0, 3.7f);
		Play.Ball(0, -3.7f);
		Play.Frames(1);
		Assert.Equal("3", File.ReadAllText(Path.Combine(Play.folder, "data.dt")).Trim());
		Play.Begin(2);
		Assert.Equal(3, MasterBall.@record);
		// Opening with FileShare.None succeeds only if no other handle on the file is still open.
		File.Open(Path.Combine(Play.folder, "data.dt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
		Play.Ball(0, -3.7f);
		Play.Click("Best Score");
		Assert.True(Play.Shows("Best score: 3"));
	}

	[Fact]
	public void MissingDataFileIsReportedAndTheRecordStartsAtZero()
	{
		File.Delete(Path.Combine(Play.folder, "data.dt"));
		Play.Begin(2);
		// The engine prints a thrown exception as its type name and message into the captured
		// output.
		Assert.Contains("FileNotFoundException", Play.output.ToString());
		Assert.Equal(0, MasterBall.@record);
		Assert.Equal(1, Time.timeScale);
	}
}
