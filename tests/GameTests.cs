/*
 * Covers the scripts around the drive: score, score circles, crash and finish, timers, pedal
 * looks, wheel placement, smoke and the backdrop colour. Most tests build only the objects a
 * script needs and call its Unity methods directly. The crash, finish and pedal tests build a
 * whole Scene so that messages reach every script by name. The constructor loads a new level,
 * which clears the earlier objects, and resets Time.time to 0 and Time.timeScale to 1 for the
 * timer and score checks.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	public GameTests()
	{
		Application.LoadLevel("test");
		(Time.time, Time.timeScale) = (0, 1);
	}

	/// <summary>
	/// Makes a GameObject with the given name and adds one component of type T to it.
	/// </summary>
	static T On<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	[Fact]
	public void SlipAbove3ScoresUnlessPaused_AndIsSavedAndShown()
	{
		WheelCollider wheel = On<WheelCollider>("Wheel_RL");
		Skor score = wheel.gameObject.AddComponent<Skor>();
		score.skor2 = On<GUIText>("skor");
		score.Start();
		// A slip of -10 is expected to score, so the size of the slip counts and not its sign. The
		// score is expected to be saved to PlayerPrefs and shown with a "$" sign.
		wheel.groundHit.sidewaysSlip = -10;
		score.Update();
		score.OnGUI();
		Assert.Equal("1$", score.skor2.text);
		Assert.Equal(1, PlayerPrefs.GetInt("skor"));
		wheel.groundHit.sidewaysSlip = 3;
		score.Update();
		// Starting from 1, a frame at slip 3 and two frames at slip 5 are expected to raise the
		// score only to 2.
		wheel.groundHit.sidewaysSlip = 5;
		score.Update();
		score.Update();
		Assert.Equal(2, Skor.skor);
		// With timeScale at 0, even a slip of 20 is expected to add nothing.
		Time.timeScale = 0;
		wheel.groundHit.sidewaysSlip = 20;
		score.Update();
		Assert.Equal(2, Skor.skor);
	}

	[Fact]
	public void ScoreCircleAdds50AndMoves_CircleShowsWhileAColliderIsInside()
	{
		var check = On<transform_check>("trigger");
		check.circle = new GameObject("circle");
		check.circle2 = check.circle.AddComponent<Animator>();
		Skor.skor = 0;
		// Entering the trigger is expected to add 50 and move the circle to a point within x 15.2
		// to 66.3 and z -2.7 to 44.
		check.OnTriggerEnter(On<Collider>("car"));
		Vector3 moved = check.circle.transform.position;
		Assert.Equal(50, Skor.skor);
		Assert.InRange(moved.x, 15.2f, 66.3f);
		Assert.InRange(moved.z, -2.7f, 44f);
		var shown = On<circleactive>("area");
		shown.circle = new GameObject("ring") { active = false };
		// The Collider passed in is null, so this check shows the circle no matter which collider
		// enters or leaves.
		shown.OnTriggerEnter(null);
		Assert.True(shown.circle.active);
		shown.OnTriggerExit(null);
		Assert.False(shown.circle.active);
	}

	[Fact]
	public void CrashIntoEngelStopsTheRunAndFinishUnlocksNothing()
	{
		var scene = new Scene();
		// Level_unlocker would save loadedLevel + 1, so a value of 4 shows up as 5 if the finish
		// ever unlocks.
		Application.loadedLevel = 4;
		PlayerPrefs.SetInt("level", 0);
		// The crash is sent the way Unity sends it, to the scripts on the car only.
		scene.SendTo(scene.car, "OnCollisionEnter", new Collision { gameObject = GameObject.Find("Engel") });
		Assert.False(((Animator)GameObject.FindGameObjectsWithTag("barierr")[0].GetComponent(typeof(Animator))).enabled);
		Assert.True(((AudioSource)GameObject.Find("crash").GetComponent(typeof(AudioSource))).isPlaying);
		Assert.True(scene.failed.active);
		Assert.Equal(0, scene.control.EngineTorque);
		// The crash disabled the finish script, and Level_unlocker returns before saving anything
		// while it is disabled, so the pref stays 0.
		scene.SendTo(GameObject.Find("Finish_collider"), "OnTriggerEnter", new Collider());
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void FinishUnlocksTheNextLevel_DisabledCrashDoesNothing()
	{
		var scene = new Scene();
		Application.loadedLevel = 4;
		((carpma1)scene.car.GetComponent("carpma1")).enabled = false;
		// With the crash script disabled, the collision is expected to show no fail screen and to
		// leave the finish active, so the finish saves 4 + 1 = 5.
		scene.SendTo(scene.car, "OnCollisionEnter", new Collision { gameObject = GameObject.Find("Engel") });
		Assert.False(scene.failed.active);
		scene.SendTo(GameObject.Find("Finish_collider"), "OnTriggerEnter", new Collider());
		Assert.Equal(5, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void CrashSoundPlaysOnEngelOnly()
	{
		var sound = On<crashsound>("GTR");
		sound.crash = On<AudioSource>("crash");
		// A collision with any object other than one named "Engel" is expected to play no sound.
		sound.OnCollisionEnter(new Collision { gameObject = new GameObject("wall") });
		Assert.False(sound.crash.isPlaying);
		sound.OnCollisionEnter(new Collision { gameObject = new GameObject("Engel") });
		Assert.True(sound.crash.isPlaying);
	}

	[Fact]
	public void CountdownShowsWhatRemains_ThenSlowsTimeAndLoadsTheGarage()
	{
		var countdown = On<gerisayim>("timer");
		(countdown.sure, countdown.fuel) = (60, new GameObject("fuel"));
		countdown.Start();
		// With 60 seconds set, the first Update at time 0 is expected to set the fuel bar's x
		// scale to 0.5.
		countdown.Update();
		Assert.Equal(0.5f, countdown.fuel.transform.localScale.x);
		Time.time = 30.5f;
		countdown.OnGUI();
		// At 30.5 seconds 29.5 seconds remain, and the text is expected to show only the whole 29
		// seconds.
		Assert.Equal("00:29", countdown.textTime);
		Assert.Equal("test", Application.loadedLevelName);
		// Past the 60 seconds, the text is expected to read 00:00, time to run at half speed and
		// the "garage" level to load.
		Time.time = 61;
		countdown.OnGUI();
		Assert.Equal("00:00", countdown.textTime);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal("garage", Application.loadedLevelName);
	}

	[Fact]
	public void TrainingTimerWritesItsTextAndShowsTimesUp()
	{
		var timer = On<egitimsayac>("sayac");
		var text = timer.gameObject.AddComponent<UnityEngine.UI.Text>();
		(timer.sure, timer.timesup) = (125.7f, new GameObject("timesup"));
		timer.Awake();
		timer.Start();
		timer.OnGUI();
		// 125.7 seconds is expected to show as 02:05, that is 125 whole seconds split into 2
		// minutes and 5 seconds.
		Assert.Equal("02:05", text.text);
		Assert.False(timer.timesup.active);
		Time.time = 126;
		timer.OnGUI();
		Assert.Equal("00:00", text.text);
		Assert.True(timer.timesup.active);
	}

	[Fact]
	public void PedalsShowPressedWhileHeld_VitesTapSwapsItsTexture()
	{
		var scene = new Scene();
		// opaklik is added by hand after the Scene is built, so Frame does not run it; the test
		// calls its Update directly.
		var dim = scene.gas.gameObject.AddComponent<opaklik>();
		dim.pedal = scene.gas;
		var gasLook = (renk)scene.gas.GetComponent("renk");
		var brakeLook = (renkbrake)scene.brake.GetComponent("renkbrake");
		var gearLook = (vites)scene.gear.GetComponent("vites");
		Touch Press(GUITexture button, TouchPhase phase) => new Touch { position = button.pixelInset.center, phase = phase };
		// While both pedals are held, each is expected to show its pressed texture and the gas to
		// fade to an alpha of 0.255.
		scene.Frame(Press(scene.gas, TouchPhase.Stationary), Press(scene.brake, TouchPhase.Stationary));
		dim.Update();
		Assert.Same(gasLook.GasPedal, scene.gas.texture);
		Assert.Same(brakeLook.BrakePedal, scene.brake.texture);
		Assert.Equal(0.255f, scene.gas.color.a);
		// Releasing the gas is expected to restore the other textures and an alpha of 0.64. The
		// tap on vites in the same frame is expected to switch it to its reverse texture.
		scene.Frame(Press(scene.gas, TouchPhase.Ended), Press(scene.gear, TouchPhase.Began));
		dim.Update();
		Assert.Same(gasLook.GasPedalopak, scene.gas.texture);
		Assert.Same(brakeLook.BrakePedalopak, scene.brake.texture);
		Assert.Equal(0.64f, scene.gas.color.a);
		Assert.Same(gearLook.gerivites, scene.gear.texture);
		// A second tap is expected to switch vites back to its forward texture.
		scene.Frame(Press(scene.gear, TouchPhase.Began));
		Assert.Same(gearLook.ilerivites, scene.gear.texture);
	}

	[Fact]
	public void WheelSitsOnTheGroundOrHangs_TurnsAndRolls_AndSpawnsSlipMarks()
	{
		WheelCollider collider = On<WheelCollider>("WheelCollider");
		collider.transform.position = new Vector3(0, 0.5f, 0);
		(collider.radius, collider.suspensionDistance, collider.steerAngle, collider.rpm, collider.groundHit.sidewaysSlip) = (0.5f, 0.1f, 90, 750, 11);
		var wheel = On<WheelAlignment>("Wheel");
		(wheel.CorrespondingCollider, wheel.SlipPrefab) = (collider, new GameObject("slip"));
		// With the collider at a height of 0.5 and a radius of 0.5, the ray hits the ground at y
		// 0, so the wheel is expected to sit at 0 + 0.5. A slip of 11 is expected to spawn a copy
		// of the slip prefab.
		wheel.Update();
		// A steer angle of 90 is expected to turn the wheel's forward direction onto +x.
		Assert.Equal(0.5f, wheel.transform.position.y, 4);
		Assert.Equal(1f, (wheel.transform.rotation * new Vector3(0, 0, 1)).x, 4);
		Assert.NotNull(GameObject.Find("slip(Clone)"));
		// At a height of 1 the ground lies farther than 0.5 + 0.1 below the collider, so the wheel
		// is expected to hang at 1 - 0.1 = 0.9.
		collider.transform.position = new Vector3(0, 1, 0);
		wheel.Update();
		Assert.Equal(0.9f, wheel.transform.position.y, 4);
		Assert.Equal(1f, (wheel.transform.rotation * new Vector3(0, 1, 0)).x, 4);
	}

	[Fact]
	public void SmokeAndSkidMarksTurnOnAbove6AndOffAt075()
	{
		WheelCollider collider = On<WheelCollider>("WheelCollider");
		var smoke = On<duman>("duman");
		(smoke.CorrespondingCollider, smoke.skidMarkPrefab) = (collider, new GameObject("skid"));
		smoke.skidSmoke = new GameObject("smoke");
		ParticleEmitter emitter = smoke.skidSmoke.AddComponent<ParticleEmitter>();
		smoke.Start();
		foreach (var (slip, on) in new[] { (7f, true), (3f, true), (0.75f, false) })
		{
			// A slip of 7 is expected to turn smoke and marks on, 3 to keep them on, and 0.75 to
			// turn them off.
			collider.groundHit.sidewaysSlip = slip;
			smoke.Update();
			Assert.Equal(on, emitter.emit);
			Assert.Equal(on, smoke.skidMarkPrefab.active);
		}
	}

	[Fact]
	public void BackdropColourFollowsSinesOfTime()
	{
		var cycle = On<renk_degistirme>("cycle");
		cycle.altlik = On<GUITexture>("altlik");
		Time.time = 2;
		cycle.Update();
		// At a time of 2 the red, green and blue parts are expected to be the sines of 2, 1.5 and
		// 3.
		Assert.Equal((Mathf.Sin(2), Mathf.Sin(1.5f), Mathf.Sin(3)), (cycle.altlik.color.r, cycle.altlik.color.g, cycle.altlik.color.b));
	}
}
