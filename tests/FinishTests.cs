/*
 * Checks finishScript's finish rules, level by level. An object is placed in a level, runs Start
 * and one Update, and its logged output shows the result. A finish shows up as a saved sahne key
 * for the next level, a level change and ad output.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class FinishTests
{
	// Loads the level, starts finishScript on an object at position and runs one frame.
	static string Finish(string level, Vector3 position)
	{
		// The load empties the scene, so each call starts from this single object.
		Application.LoadLevel(level);
		GameObject car = new GameObject("car");
		car.AddComponent(typeof(finishScript));
		car.transform.position = position;
		car.SendMessage("Start");
		return Host.Output(() => car.SendMessage("Update"));
	}

	[Fact]
	public void PastTheLineTheNextLevelIsSavedTheMenuLoadedAndAnAdShown()
	{
		// Deleting the file first means only a save made during this test can satisfy the sahne2
		// check.
		File.Delete("PlayerPrefs.txt");
		Application.LoadLevel("scene1");
		GameObject car = new GameObject("car");
		car.AddComponent(typeof(finishScript));
		car.transform.position = new Vector3(0.0f, 0.0f, -410.0f);
		car.SendMessage("Start");

		// Nothing happens at z -410, but the object finishes at -408, so the line lies between
		// them.
		Assert.Equal("", Host.Output(() => car.SendMessage("Update")));

		car.transform.position = new Vector3(0.0f, 0.0f, -408.0f);
		string output = Host.Output(() => car.SendMessage("Update"));
		Assert.Contains("sahne2=1", File.ReadAllLines("PlayerPrefs.txt"));
		Assert.Equal("levelMenu", Application.loadedLevelName);
		Assert.Contains("Interstitial shown", output);
		Assert.DoesNotContain("StartApp", output);

		// The Update after the finish shows the StartApp splash and not a second interstitial.
		output = Host.Output(() => car.SendMessage("Update"));
		Assert.Contains("StartApp splash shown", output);
		Assert.DoesNotContain("Interstitial shown", output);
	}

	[Fact]
	public void EachLevelFinishesByItsOwnRule()
	{
		// Raising only y or only z logs nothing; scene8 finishes only when both are raised.
		Assert.Equal("", Finish("scene8", new Vector3(0.0f, 228.0f, 441.0f)));
		Assert.Equal("", Finish("scene8", new Vector3(0.0f, 229.0f, 440.0f)));
		Assert.Contains("sahne9=1", Finish("scene8", new Vector3(0.0f, 229.0f, 441.0f)));

		// scene3 goes by x: -219 does not finish even at a large z, but -221 does.
		Assert.Equal("", Finish("scene3", new Vector3(-219.0f, 0.0f, 5000.0f)));
		Assert.Contains("sahne4=1", Finish("scene3", new Vector3(-221.0f, 0.0f, 0.0f)));
		Assert.Equal("levelMenu", Application.loadedLevelName);

		// scene10 goes to mainMenu without saving any key.
		string output = Finish("scene10", new Vector3(0.0f, 0.0f, 4999.0f));
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.DoesNotContain("PlayerPrefs", output);

		// These extreme coordinates trigger nothing in levelMenu.
		Assert.Equal("", Finish("levelMenu", new Vector3(-10000.0f, 10000.0f, 10000.0f)));
		Assert.Equal("levelMenu", Application.loadedLevelName);
	}
}
