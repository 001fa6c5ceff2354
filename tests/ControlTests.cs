/*
 * Checks the three steering inputs on their own, with no Scene: the touch wheel, the mouse wheel
 * and the joystick. Each test adds a single script to a fresh GameObject and calls its Start. The
 * Update helper then runs one frame with the given touches and returns the script, so a value can
 * be read off the same call. The constructor loads a new level first, which clears the objects
 * made by earlier tests.
 */
using UnityEngine;
using Xunit;

public class ControlTests
{
	public ControlTests() => Application.LoadLevel("test");

	/// <summary>
	/// Sets this frame's touches and then calls Update by reflection. Calling with no touches gives
	/// a frame with no fingers down.
	/// </summary>
	static T Update<T>(T script, params Touch[] touches) where T : MonoBehaviour
	{
		Input.touches = touches;
		script.GetType().GetMethod("Update").Invoke(script, null);
		return script;
	}

	static Touch Finger(int id, float x, float y, TouchPhase phase) => new Touch { fingerId = id, position = new Vector2(x, y), phase = phase };

	[Fact]
	public void TouchWheelTurnsWithItsFingerOnly_StaysWithinTheMaximum_AndSpringsBack()
	{
		var wheel = new GameObject("Direksiyon").AddComponent<DireksiyonAndroid>();
		wheel.Start();
		Update(wheel, Finger(1, 250, 450, TouchPhase.Began));
		Update(wheel, Finger(1, 450, 250, TouchPhase.Moved));
		// The finger grabs at (250,450) and drags to (450,250); the test expects the reading for
		// 90 degrees divided by 500.
		Assert.Equal(90f / 500, wheel.EgimiAl(), 3);
		// A second finger moving at the same time must not change the wheel, because only the
		// finger that grabbed it steers.
		Update(wheel, Finger(1, 450, 250, TouchPhase.Stationary), Finger(2, 50, 50, TouchPhase.Moved));
		Assert.Equal(90f / 500, wheel.EgimiAl(), 3);
		wheel.maksimumDonusAcisi = 60;
		// Once the maximum is lowered to 60, the release point is expected to clamp the reading at
		// exactly 1.
		Update(wheel, Finger(1, 400, 50, TouchPhase.Ended));
		Assert.Equal(1f, wheel.EgimiAl());
		// Fifteen frames with no touch are expected to bring the wheel fully back to 0.
		for (int frame = 0; frame < 15; frame++) Update(wheel);
		Assert.Equal(0f, wheel.EgimiAl());
	}

	[Fact]
	public void MouseWheelTurnsWhileHeldAndSpringsBack()
	{
		var wheel = new GameObject("Direksiyon").AddComponent<Direksiyon>();
		wheel.Start();
		Input.mousePosition = new Vector3(1267, 303, 0);
		Input.mouseButtonDown[0] = true;
		Update(wheel);
		Input.mouseButtonDown[0] = false;
		Input.mousePosition = new Vector3(1367, 203, 0);
		Input.mouseButtonUp[0] = true;
		Update(wheel);
		Input.mouseButtonUp[0] = false;
		// Pressing the mouse at one point and releasing it 100 pixels right and 100 pixels lower
		// is expected to give -90.
		Assert.Equal(-90f, wheel.EgimiAl(), 3);
		Update(wheel);
		// One more frame with no button held is expected to move the wheel back by 4, from -90 to
		// -86.
		Assert.Equal(-86f, wheel.EgimiAl(), 3);
	}

	[Fact]
	public void FixedJoystickGivesUpPositiveStopsAtItsRadiusAndResetsOnRelease()
	{
		var joystick = new GameObject("joystick").AddComponent<Joystick>();
		joystick.Start();
		// A touch at (400,226) is expected to read (0.375, 0). SteeringFollowsTheSettingsControl
		// uses the same touch and expects a steer angle ten times this value.
		Assert.Equal(new Vector2(0.375f, 0), Update(joystick, Finger(0, 400, 226, TouchPhase.Began)).sonuc);
		// A touch farther from the centre is expected to read exactly (0, 1), so the reading stops
		// at the stick's radius.
		Assert.Equal(new Vector2(0, 1), Update(joystick, Finger(0, 352, 426, TouchPhase.Moved)).sonuc);
		Assert.Equal(Vector2.zero, Update(joystick).sonuc);
	}

	[Theory]
	[InlineData(HareketModu.XveY, 0.5f, 0.5f)]
	[InlineData(HareketModu.SadeceX, 0.5f, 0)]
	[InlineData(HareketModu.SadeceY, 0, 0.5f)]
	public void DynamicJoystickSpawnsOnTheLeftHalfOnly_AndKeepsItsAxes(HareketModu axes, float x, float y)
	{
		var joystick = new GameObject("joystick").AddComponent<Joystick>();
		(joystick.dinamikKonumlandir, joystick.hareketEkseni) = (true, axes);
		joystick.Start();
		Update(joystick, Finger(0, 1500, 500, TouchPhase.Began));
		// In dynamic mode a touch on the right half of the screen spawns no stick, so the drag
		// that follows reads zero.
		Assert.Equal(Vector2.zero, Update(joystick, Finger(0, 1564, 564, TouchPhase.Moved)).sonuc);
		Update(joystick, Finger(1, 500, 500, TouchPhase.Began));
		// The same (64, 64) drag on the left half is expected to give 0.5 on each axis that the
		// mode allows and 0 on the other axis.
		Assert.Equal(new Vector2(x, y), Update(joystick, Finger(1, 564, 564, TouchPhase.Moved)).sonuc);
	}
}
