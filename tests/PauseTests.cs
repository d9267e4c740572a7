/*
 * Checks the pause button, drawn with text " ", and the pause menu on both play levels.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
	[Fact]
	public void PauseButtonFreezesAndResumesTime()
	{
		Play.Begin(1);
		Play.Click(" ");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Play.Shows("Pause"));
		Assert.True(Play.Get<Renderer>("Pause overlay").enabled);
		Play.Click(" ");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Shows("Pause"));
		Assert.False(Play.Get<Renderer>("Pause overlay").enabled);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void PauseMenuSetsVolumeShowsInfoAndGoesToTheMainMenu(int level)
	{
		Play.Begin(level);
		Play.Click(" ");
		Play.Click("Options");
		// Half the slider's width gives 0.5 to Buttons and to the level's own volume static.
		Play.Click("slider", 0.5f);
		Assert.Equal(0.5f, Buttons.slider, 2);
		Assert.Equal(0.5f, level == 1 ? PMB.PMBSlider : MasterPMB.PMBSlider, 2);
		Play.Click("Back");
		Play.Click("Info");
		Assert.True(Play.Shows("Info"));
		Play.Click("Back");
		Assert.True(Play.Shows("Pause"));
		Play.Click("Main Menu");
		Play.Frames(30);
		Assert.Equal(0, Engine.level);
		// Going to the menu must leave time running, though the pause had frozen it.
		Assert.Equal(1, Time.timeScale);
	}
}
