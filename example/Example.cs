// The host's part of Unity: loads a level, builds its scene from the game's scripts and runs its
// frames. Usage: example <level> <x> <y> <z> [seconds]
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Each frame below is one fixed step of Time.fixedDeltaTime. In order, it runs FixedUpdate, the
/// physics step, Update and OnGUI, and then advances the clock.
/// </summary>
class Example
{
	static void Main(string[] args)
	{
		// The level name and the three start coordinates are required. With fewer than four
		// arguments, the indexing throws IndexOutOfRangeException.
		string level = args[0];
		// InvariantCulture makes "1.5" parse the same way on any machine locale.
		Vector3 start = new Vector3(float.Parse(args[1], CultureInfo.InvariantCulture),
			float.Parse(args[2], CultureInfo.InvariantCulture), float.Parse(args[3], CultureInfo.InvariantCulture));
		float seconds = args.Length > 4 ? float.Parse(args[4], CultureInfo.InvariantCulture) : 60.0f;

		// Loading empties the scene and resets timeSinceLevelLoad. It must therefore come before
		// the objects are made, or they would be cleared.
		Application.LoadLevel(level);

		GameObject car = new GameObject("car");
		car.transform.position = start;
		((Rigidbody)car.AddComponent(typeof(Rigidbody))).mass = 1000.0f;
		car.AddComponent(typeof(AudioSource));
		jCar script = (jCar)car.AddComponent(typeof(jCar));
		// The wheels sit 0.8 to either side in x and 1.3 ahead or behind in z. As children, they
		// move with the car's transform.
		script.wheelFR = Wheel(car, "wheelFR", 0.8f, 1.3f);
		script.wheelFL = Wheel(car, "wheelFL", -0.8f, 1.3f);
		script.wheelBR = Wheel(car, "wheelBR", 0.8f, -1.3f);
		script.wheelBL = Wheel(car, "wheelBL", -0.8f, -1.3f);
		script.speed = 1.0f;
		car.AddComponent(typeof(finishScript));
		car.AddComponent(typeof(gameOver));

		GameObject wheel = new GameObject("direksiyon");
		script.direksiyon = (Direction)wheel.AddComponent(typeof(Direction));
		script.direksiyon.texture = new Texture2D();

		GameObject button = new GameObject("vites");
		vites gear = (vites)button.AddComponent(typeof(vites));
		gear.car = script;
		gear.ileri = new Texture2D();
		gear.geri = new Texture2D();
		gear.vitesstyle = new GUIStyle();

		// Only these three objects get messages. The wheel objects get none.
		GameObject[] objects = { car, wheel, button };
		foreach (GameObject go in objects)
		{
			go.SendMessage("Start");
		}

		// Runs until a script loads a level with another name, or until the time reaches seconds.
		// The default of 60 s at 0.02 s a step is 3000 frames.
		for (int frame = 1; Application.loadedLevelName == level && Time.timeSinceLevelLoad < seconds; frame++)
		{
			foreach (GameObject go in objects)
			{
				go.SendMessage("FixedUpdate");
			}
			Physics.Simulate(Time.fixedDeltaTime);
			foreach (GameObject go in objects)
			{
				go.SendMessage("Update");
				go.SendMessage("OnGUI");
			}
			Time.Advance(Time.fixedDeltaTime);

			// Round(1 / 0.02) is 50, so a line is printed every 50th frame, once per simulated
			// second.
			if (frame % (int)Math.Round(1.0 / Time.fixedDeltaTime) == 0)
			{
				Vector3 p = car.transform.position;
				Console.WriteLine("t={0:0}s gear={1} rpm={2:0} speed={3:0.0}km/h position=({4:0.0}, {5:0.0}, {6:0.0})",
					Time.timeSinceLevelLoad, script.CurrentGear, script.MotorRPM, script.CurrentSpeed, p.x, p.y, p.z);
			}
		}
		Console.WriteLine("Level now loaded: " + Application.loadedLevelName);
	}

	static Transform Wheel(GameObject car, string name, float x, float z)
	{
		GameObject wheel = new GameObject(name);
		wheel.transform.parent = car.transform;
		wheel.transform.localPosition = new Vector3(x, 0.0f, z);
		return wheel.transform;
	}
}
