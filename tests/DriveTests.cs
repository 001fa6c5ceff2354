/*
 * Runs the full Scene frame by frame and checks what the car control writes to the four
 * WheelColliders, the engine AudioSource and the current gear. Touches are placed at the centre of
 * a pedal button's pixelInset. xUnit makes a new DriveTests instance for each test, so the field
 * initialiser gives every test a fresh Scene. Velocity and wheel rpm are set directly on the
 * components before a frame. settings.control is static, so a value set by one test stays in place
 * for the tests that run after it.
 */
using UnityEngine;
using Xunit;

// The stand-in keeps the engine's state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DriveTests
{
	readonly Scene scene = new Scene();

	Touch On(GUITexture button, TouchPhase phase, int finger = 0) => new Touch { fingerId = finger, position = button.pixelInset.center, phase = phase };

	/// <summary>
	/// The rear pair is expected to get twice the front torque. For example, a front torque of 100
	/// means 200 on each rear wheel.
	/// </summary>
	void AssertDrive(float front)
	{
		Assert.Equal(front, scene.wheels[0].motorTorque, 3);
		Assert.Equal(front, scene.wheels[1].motorTorque, 3);
		Assert.Equal(2 * front, scene.wheels[2].motorTorque, 3);
		Assert.Equal(2 * front, scene.wheels[3].motorTorque, 3);
	}

	/// <summary>
	/// The values are listed in the Scene's wheel order: FL, FR, RL, RR.
	/// </summary>
	void AssertBrakes(float front, float rear)
	{
		Assert.Equal(new[] { front, front, rear, rear }, System.Array.ConvertAll(scene.wheels, w => w.brakeTorque));
	}

	[Fact]
	public void GasTouchDrivesTheCarUntilItEnds()
	{
		scene.Frame(On(scene.gas, TouchPhase.Began));
		// In a forward gear each front wheel is expected to get the engine torque divided by the
		// ratio of the current gear.
		AssertDrive(scene.control.EngineTorque / scene.control.GearRatio[scene.control.CurrentGear]);
		scene.Frame(On(scene.gas, TouchPhase.Ended));
		AssertDrive(0);
		// Finger 1 ends somewhere off the pedals. This must not stop the drive from finger 0.
		scene.Frame(On(scene.gas, TouchPhase.Began), new Touch { fingerId = 1, phase = TouchPhase.Ended });
		AssertDrive(scene.control.EngineTorque / scene.control.GearRatio[scene.control.CurrentGear]);
		// Finger 0 ends at the origin, well away from the pedal, and the drive must still stop.
		scene.Frame(new Touch { phase = TouchPhase.Ended });
		AssertDrive(0);
	}

	[Fact]
	public void VitesTapGivesReverseAndReleasesTheHoldingBrake_BrakePedalBrakesUntilItEnds()
	{
		scene.Frame(On(scene.gas, TouchPhase.Began));
		// While only gas is pressed in the starting gear, all four wheels are expected to hold a
		// brake of 100.
		AssertBrakes(100, 100);
		scene.Frame(On(scene.gear, TouchPhase.Began, 1));
		scene.Frame(On(scene.gas, TouchPhase.Began));
		// In reverse each front wheel is expected to get -1200 / 4.31, about -278.4, and each rear
		// wheel twice that. 4.31 is GearRatio[0] as set by the Scene.
		AssertDrive(-2 * 600 / 4.31f);
		AssertBrakes(0, 0);
		scene.Frame(On(scene.brake, TouchPhase.Began, 2));
		// The brake pedal is expected to give 200 at the front and 400 at the rear, and to keep
		// these values while the finger is held.
		AssertBrakes(200, 400);
		scene.Frame(On(scene.brake, TouchPhase.Stationary, 2));
		AssertBrakes(200, 400);
		scene.Frame(On(scene.brake, TouchPhase.Ended, 2));
		AssertBrakes(0, 0);
	}

	[Fact]
	public void NoTorqueAboveMaxSpeed()
	{
		// At a velocity of 42 the gas is expected to give no torque at all.
		scene.body.velocity = new Vector3(0, 0, 42);
		scene.Frame(On(scene.gas, TouchPhase.Began));
		AssertDrive(0);
	}

	[Fact]
	public void GearsShiftUpAndDown_PitchFollowsRpm()
	{
		foreach (WheelCollider wheel in scene.wheels) wheel.rpm = 800;
		scene.Frame(On(scene.gas, TouchPhase.Began));
		Assert.Equal(1, scene.control.CurrentGear);
		// At 800 rpm in gear 1 the pitch is expected to be 800 × 4.31 / 3000, about 1.149.
		Assert.Equal(800 * 4.31f / 3000, scene.engine.pitch, 3);
		foreach (WheelCollider wheel in scene.wheels) wheel.rpm = 300;
		scene.Frame(On(scene.gas, TouchPhase.Stationary));
		// Dropping to 300 rpm is expected to shift down to gear 0.
		Assert.Equal(0, scene.control.CurrentGear);
		foreach (WheelCollider wheel in scene.wheels) wheel.rpm = 3000;
		scene.Frame(On(scene.gas, TouchPhase.Stationary));
		Assert.Equal(2f, scene.engine.pitch);
	}

	[Fact]
	public void FrictionFollowsDrag()
	{
		WheelCollider front = scene.wheels[0], rear = scene.wheels[2];
		rear.sidewaysFriction.asymptoteValue = 1f;
		front.sidewaysFriction.asymptoteSlip = 2f;
		scene.body.velocity = new Vector3(0, 0, 1);
		scene.Frame(On(scene.gas, TouchPhase.Stationary));
		// At a speed of 1 a single frame is expected to lower the rear asymptoteValue from 1 to
		// 0.99 and the front asymptoteSlip from 2 to 1.9. It is also expected to set the front
		// forward stiffness to 0.01.
		Assert.Equal(0.99f, rear.sidewaysFriction.asymptoteValue, 4);
		Assert.Equal(1.9f, front.sidewaysFriction.asymptoteSlip, 4);
		Assert.Equal(0.01f, front.forwardFriction.stiffness, 4);
		scene.body.velocity = new Vector3(0, 0, 20);
		scene.Frame(On(scene.gas, TouchPhase.Stationary));
		// At a speed of 20 the rear value is expected to rise to 1.09 and the front slip to jump
		// to 10.
		Assert.Equal(1.09f, rear.sidewaysFriction.asymptoteValue, 4);
		Assert.Equal(10f, front.sidewaysFriction.asymptoteSlip);
		front.forwardFriction.stiffness = 0.1f;
		scene.Frame(On(scene.gas, TouchPhase.Stationary));
		// With the stiffness set to 0.1 by hand, one more frame at speed is expected to bring it
		// to 0.07.
		Assert.Equal(0.07f, front.forwardFriction.stiffness, 4);
		scene.body.velocity = new Vector3(0, 0, 1);
		scene.Frame();
		// A frame with no touches at a speed of 1 is still expected to raise the rear value, from
		// 1.09 to 1.18.
		Assert.Equal(1.18f, rear.sidewaysFriction.asymptoteValue, 4);
	}

	[Theory]
	[InlineData(1, 1.8f)]
	[InlineData(2, 10f)]
	[InlineData(4, 10f)]
	[InlineData(3, 3.75f)]
	public void SteeringFollowsTheSettingsControl(int control, float steer)
	{
		settings.control = control;
		// The Scene constructor already sent Start with the earlier value, so Start is sent again
		// after settings.control changes.
		scene.SendTo(scene.car, "Start");
		Input.acceleration = new Vector3(0.5f, 0, 0);
		// This first frame grabs the touch wheel at (250,450) with finger 1 and no phase given.
		scene.Frame(new Touch { fingerId = 1, position = new Vector2(250, 450) });
		// The joystick (control 3) gets a single touch at (400,226). The other modes drag finger 1
		// a quarter turn on the touch wheel.
		Touch turn = control == 3 ? new Touch { position = new Vector2(400, 226) } : new Touch { fingerId = 1, position = new Vector2(450, 250), phase = TouchPhase.Moved };
		scene.Frame(turn);
		// Each expected angle is ten times the reading that ControlTests gives for the same touch:
		// 0.18 gives 1.8 and 0.375 gives 3.75. Tilt of 0.5 is expected to give 10.
		Assert.Equal(steer, scene.wheels[0].steerAngle, 3);
		Assert.Equal(steer, scene.wheels[1].steerAngle, 3);
	}
}
