using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-ins keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Does the host's part for the tests, as the example does for a level.
static class Host
{
	// What the scripts and the stand-ins log while the action runs.
	public static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	// Loads the level and builds a car with four wheels and a steering wheel, not yet started.
	public static jCar Car(string level)
	{
		Application.LoadLevel(level);
		GameObject car = new GameObject("car");
		((Rigidbody)car.AddComponent(typeof(Rigidbody))).mass = 1000.0f;
		car.AddComponent(typeof(AudioSource));
		jCar script = (jCar)car.AddComponent(typeof(jCar));
		script.wheelFR = Wheel(car, 0.8f, 1.3f);
		script.wheelFL = Wheel(car, -0.8f, 1.3f);
		script.wheelBR = Wheel(car, 0.8f, -1.3f);
		script.wheelBL = Wheel(car, -0.8f, -1.3f);
		script.direksiyon = (Direction)new GameObject("direksiyon").AddComponent(typeof(Direction));
		return script;
	}

	static Transform Wheel(GameObject car, float x, float z)
	{
		GameObject wheel = new GameObject("wheel");
		wheel.transform.parent = car.transform;
		wheel.transform.localPosition = new Vector3(x, 0.0f, z);
		return wheel.transform;
	}

	public static void Frames(jCar car, int count)
	{
		for (int i = 0; i < count; i++)
		{
			car.gameObject.SendMessage("FixedUpdate");
			Physics.Simulate(Time.fixedDeltaTime);
			Time.Advance(Time.fixedDeltaTime);
		}
	}

	// The colliders that jCar made, front right, front left, back right, back left.
	public static WheelCollider[] Wheels()
	{
		return Array.ConvertAll(UnityEngine.Object.FindObjectsOfType(typeof(WheelCollider)), o => (WheelCollider)o);
	}
}
