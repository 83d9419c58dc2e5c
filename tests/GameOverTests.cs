/*
 * Checks gameOver's collision rule in scene4. A hit by an object named engel2 logs nothing, while
 * a hit by one named engel reloads the level and shows an interstitial.
 */
using UnityEngine;
using Xunit;

public class GameOverTests
{
	[Fact]
	public void HittingEngelReloadsTheLevelAndShowsAnAd()
	{
		Application.LoadLevel("scene4");
		GameObject car = new GameObject("car");
		car.AddComponent(typeof(gameOver));
		car.SendMessage("Start");
		Collision other = new Collision();
		other.gameObject = new GameObject("engel2");
		Collision engel = new Collision();
		engel.gameObject = new GameObject("engel");

		// SendMessage passes the Collision as the one argument to OnCollisionEnter.
		Assert.Equal("", Host.Output(() => car.SendMessage("OnCollisionEnter", other)));

		string output = Host.Output(() => car.SendMessage("OnCollisionEnter", engel));
		Assert.Contains("Level loaded: scene4", output);
		Assert.Contains("Interstitial shown", output);
	}
}
