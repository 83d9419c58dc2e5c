/*
 * Drives the GUI scripts with pointer input. It checks that the vites button toggles the car's
 * geri and its style background, and that Direction steers the front colliders. Screen is static
 * and shared, so each test sets its size.
 */
using UnityEngine;
using Xunit;

public class GuiTests
{
	[Fact]
	public void ClickingTheButtonTogglesGeriAndItsTexture()
	{
		Application.LoadLevel("scene1");
		// 960 by 640 doubles the 480 by 320 layout on both axes.
		Screen.width = 960;
		Screen.height = 640;
		vites button = (vites)new GameObject("vites").AddComponent(typeof(vites));
		button.car = (jCar)new GameObject("car").AddComponent(typeof(jCar));
		button.ileri = new Texture2D();
		button.geri = new Texture2D();
		button.vitesstyle = new GUIStyle();
		button.gameObject.SendMessage("Start");

		// The button's place in the 480x320 layout, (400,55) to (450,155), is x 800 to 900 and y 330
		// to 530 on this screen, whose y runs up from the bottom.
		Click(button.gameObject, new Vector3(790.0f, 400.0f, 0.0f));
		// This click and the one before it miss: one is at x 790, left of 800, and this one is at
		// y 320, below 330. So geri stays false.
		Click(button.gameObject, new Vector3(850.0f, 320.0f, 0.0f));
		Assert.False(button.car.geri);
		Assert.Same(button.ileri, button.vitesstyle.normal.background);

		Click(button.gameObject, new Vector3(850.0f, 400.0f, 0.0f));
		Assert.True(button.car.geri);
		Assert.Same(button.geri, button.vitesstyle.normal.background);

		Click(button.gameObject, new Vector3(850.0f, 500.0f, 0.0f));
		Assert.False(button.car.geri);
		Assert.Same(button.ileri, button.vitesstyle.normal.background);
	}

	/// <summary>
	/// The press makes GetMouseButtonDown true for this one OnGUI call. The release clears held, so
	/// the next press counts as new.
	/// </summary>
	static void Click(GameObject go, Vector3 position)
	{
		Input.SetMouse(position, true);
		go.SendMessage("OnGUI");
		Input.SetMouse(position, false);
	}

	[Fact]
	public void TurningTheWheelClockwiseSteersRight()
	{
		Screen.width = 480;
		Screen.height = 320;
		jCar car = Host.Car("scene1");
		car.gameObject.SendMessage("Start");
		GameObject wheel = car.direksiyon.gameObject;

		// The wheel's centre is at (80,240) in the layout, (80,80) on this screen.
		Input.SetMouse(new Vector3(80.0f, 130.0f, 0.0f), true);
		wheel.SendMessage("Update");
		// In layout units the pointer is at (80, 190), straight above the centre (80, 240). So
		// Atan2(0, 50) gives 0.
		Assert.Equal(0.0f, car.direksiyon.GetAngle());

		Input.SetMouse(new Vector3(130.0f, 130.0f, 0.0f), true);
		wheel.SendMessage("Update");
		// At (130, 190), Atan2(80 - 130, 240 - 190) is -45 degrees, and -45 / 90 is -0.5.
		Assert.Equal(-0.5f, car.direksiyon.GetAngle(), 3);
		Host.Frames(car, 1);
		WheelCollider[] wheels = Host.Wheels();
		// For this input, jCar is expected to set 15 on both front colliders and leave the back
		// ones at 0.
		Assert.Equal(15.0f, wheels[0].steerAngle, 3);
		Assert.Equal(15.0f, wheels[1].steerAngle, 3);
		Assert.Equal(0.0f, wheels[2].steerAngle);

		Input.SetMouse(new Vector3(130.0f, 130.0f, 0.0f), false);
		wheel.SendMessage("Update");
		// Once the button is released, the angle goes back to 0.
		Assert.Equal(0.0f, car.direksiyon.GetAngle());
	}
}
