/*
 * Drives the level 0 menu by clicks: the level choice after a fade, the volume slider, and the
 * store and quit commands sent through Program.Run.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayChoosesALevelThatLoadsAfterTheFade()
	{
		Play.Level(0);
		Play.Click("Play");
		Assert.True(Play.Shows("Choose a Game"));
		Assert.False(Play.Shows("Main Menu"));
		Play.Click("Back");
		Assert.True(Play.Shows("Main Menu"));
		Play.Click("Play");
		Play.Click("Simple");
		// Ten frames in, the fade texture is fully opaque and level 0 still runs; by thirty the
		// chosen level has loaded.
		Play.Frames(10);
		Assert.Equal(0, Engine.level);
		Assert.Contains(GUI.drawn, d => d.kind == "texture Tex" && d.text == "alpha 1.00");
		Play.Frames(20);
		Assert.Equal(1, Engine.level);

		Play.Level(0);
		Play.Click("Play");
		Play.Click("Master");
		Play.Frames(30);
		Assert.Equal(2, Engine.level);
	}

	[Fact]
	public void VolumeSliderSetsTheVolumeOfEverySound()
	{
		Play.Level(0);
		Play.Click("Options");
		// A point 0.25 of the way across the slider sets all three volume statics.
		Play.Click("slider", 0.25f);
		Assert.Equal(0.25f, Buttons.slider, 2);
		Assert.Equal(0.25f, PMB.PMBSlider, 2);
		Assert.Equal(0.25f, MasterPMB.PMBSlider, 2);
		Play.Click("Back");
		Assert.True(Play.Shows("Main Menu"));
		Assert.Contains("sound clickaudio at volume 0.25", Play.output.ToString());
	}

	[Fact]
	public void OtherGamesOpensTheStoreAndQuitEndsTheProgram()
	{
		Play.Level(0);
		Program.Run(new StringReader("frames 1\nclick 360 650\nclick 360 720\nframes 1\n"));
		string output = Play.output.ToString();
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Melrator+Privinix", output);
		Assert.True(Application.quitting);
		// Three screens, one per command up to the quit; the last frames line is never read.
		Assert.Equal(3, output.Split("level 0").Length - 1);
		// quitting is static and would end the next Run at once.
		Application.quitting = false;
	}
}
