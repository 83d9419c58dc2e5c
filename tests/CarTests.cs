/*
 * Builds a car with Host.Car and drives it through fixed frames to check jCar's driving: throttle,
 * geri, reverse gear, brakes, tractor wheel radii, a missing wheel and the interval between
 * shifts. Each test loads a level first, which empties the scene, and sets its inputs before
 * sending Start.
 */
using System;
using UnityEngine;
using Xunit;

public class CarTests
{
	[Fact]
	public void FullThrottleDrivesTheCarForwardAndShiftsUp()
	{
		jCar car = Host.Car("scene1");
		car.speed = 1.0f;
		car.gameObject.SendMessage("Start");

		// 250 frames at 0.02 s is 5 s of simulated driving.
		Host.Frames(car, 250);

		float distance = car.transform.position.z;
		Assert.True(distance > 20.0f, "distance " + distance);
		Assert.True(car.MotorRPM > 1000.0f, "rpm " + car.MotorRPM);
		Assert.True(car.CurrentGear > 1);
		Assert.True(car.MotorRunning);
		Assert.InRange(car.TotalDistance, distance - 1.0f, distance);
	}

	[Fact]
	public void GeriTurnsTheTorqueRound()
	{
		jCar car = Host.Car("scene1");
		car.speed = 1.0f;
		car.geri = true;
		car.gameObject.SendMessage("Start");

		Host.Frames(car, 100);

		// Physics applies motor torque with its sign, so turned-round torque moves the body to
		// negative z.
		Assert.True(car.transform.position.z < -1.0f);
	}

	[Fact]
	public void ReverseInputInFirstDropsToReverseAndForwardInputLeavesIt()
	{
		jCar car = Host.Car("scene1");
		car.speed = -1.0f;
		car.gameObject.SendMessage("Start");

		Host.Frames(car, 1);
		Assert.Equal(0, car.CurrentGear);

		car.speed = 1.0f;
		Host.Frames(car, 10);
		Assert.Equal(1, car.CurrentGear);
	}

	[Fact]
	public void TheBrakeHoldsTheCarStill()
	{
		jCar car = Host.Car("scene1");
		car.speed = 1.0f;
		car.brakeButton = true;
		car.gameObject.SendMessage("Start");
		// When the brake hold is at least the speed, Physics sets the velocity to 0, so the car
		// never leaves z 0.
		Host.Frames(car, 50);
		Assert.All(Host.Wheels(), w => Assert.Equal(car.brakeTorque, w.brakeTorque));
		Assert.Equal(0.0f, car.transform.position.z);

		car = Host.Car("scene1");
		car.speed = 1.0f;
		// An inactive checkForActive object is expected to apply the same brake torque as
		// brakeButton.
		car.checkForActive = new GameObject("pedals");
		car.checkForActive.active = false;
		car.gameObject.SendMessage("Start");
		Host.Frames(car, 50);
		Assert.All(Host.Wheels(), w => Assert.Equal(car.brakeTorque, w.brakeTorque));
		Assert.Equal(0.0f, car.transform.position.z);
	}

	[Fact]
	public void TheTractorTakesItsRadiusPerAxle()
	{
		jCar car = Host.Car("scene1");
		car.isTractor = true;
		car.BackWheelRadius = 0.9f;
		car.gameObject.SendMessage("Start");

		// The colliders come in the order front right, front left, back right, back left. Only the
		// back radius is set here.
		Assert.Equal(new[] { 1.5f, 1.5f, 0.9f, 0.9f }, Array.ConvertAll(Host.Wheels(), w => w.radius));
	}

	[Fact]
	public void AMissingWheelThrows()
	{
		jCar car = Host.Car("scene1");
		car.wheelBL = null;

		// Send invokes with DoNotWrapExceptions, so the Exception from Start reaches Assert.Throws
		// itself rather than wrapped in TargetInvocationException.
		Exception e = Assert.Throws<Exception>(() => car.gameObject.SendMessage("Start"));
		Assert.Equal("wheel not connected to script!", e.Message);
	}

	[Fact]
	public void ASecondShiftUpWithinASecondIsIgnored()
	{
		jCar car = Host.Car("scene1");
		car.gameObject.SendMessage("Start");

		car.ShiftUp();
		// At 0.9 s after the first shift, the second one is ignored. At 1.1 s in total, the next
		// one takes effect.
		Time.Advance(0.9f);
		car.ShiftUp();
		Assert.Equal(2, car.CurrentGear);

		Time.Advance(0.2f);
		car.ShiftUp();
		Assert.Equal(3, car.CurrentGear);
	}
}
