// The start: plays Unity's part with the stand-in in stubs/. It makes the scene's objects, sets the fields a
// scene sets in the Inspector, calls Awake and Start, then Update and OnGUI each frame, and plays a short
// drive as touches, printing what the scripts computed.
using System;
using System.Collections.Generic;
using UnityEngine;

var scene = new Scene();
Touch Finger(int id, GUITexture button, TouchPhase phase) => new Touch { fingerId = id, position = button.pixelInset.center, phase = phase };
void Step(string what, params Touch[] touches)
{
	scene.Frame(touches);
	WheelCollider[] w = scene.wheels;
	Console.WriteLine($"{what,-22} motor front {w[0].motorTorque,7:F1} rear {w[2].motorTorque,7:F1}  brake front {w[0].brakeTorque,3} rear {w[2].brakeTorque,3}"
		+ $"  steer {w[0].steerAngle,5:F2}  gear {scene.control.CurrentGear}  pitch {scene.engine.pitch:F2}");
}

Step("gas pressed", Finger(0, scene.gas, TouchPhase.Began));
foreach (WheelCollider wheel in scene.wheels) wheel.rpm = 800;
scene.body.velocity = new Vector3(0, 0, 15);
Step("gas held, rolling", Finger(0, scene.gas, TouchPhase.Stationary));
Step("wheel grabbed", Finger(0, scene.gas, TouchPhase.Stationary), new Touch { fingerId = 1, position = new Vector2(250, 450) });
Step("wheel turned right", Finger(0, scene.gas, TouchPhase.Stationary), new Touch { fingerId = 1, position = new Vector2(450, 250), phase = TouchPhase.Moved });
Step("wheel let go", Finger(0, scene.gas, TouchPhase.Stationary), new Touch { fingerId = 1, position = new Vector2(450, 250), phase = TouchPhase.Ended });
Step("gas let go", Finger(0, scene.gas, TouchPhase.Ended));
Step("vites tapped", Finger(2, scene.gear, TouchPhase.Began));
Step("gas in reverse", Finger(0, scene.gas, TouchPhase.Began));
Step("brake", Finger(0, scene.gas, TouchPhase.Stationary), Finger(3, scene.brake, TouchPhase.Began));
scene.SendTo(scene.car, "OnCollisionEnter", new Collision { gameObject = GameObject.Find("Engel") });
Console.WriteLine($"crash into Engel       engine torque {scene.control.EngineTorque}  fail UI shows {scene.failed.active}");
Step("gas after the crash", Finger(0, scene.gas, TouchPhase.Began));

/// <summary>
/// The scene as Unity would load it: the car "GTR" and the objects that its scripts find by name.
/// </summary>
public class Scene
{
	public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	public readonly GameObject car;
	public readonly Rigidbody body;
	public readonly AudioSource engine;
	public readonly CarControldrift control;
	public readonly WheelCollider[] wheels = new WheelCollider[4];
	public readonly GUITexture gas, brake, gear;
	public readonly GUIText failed;

	public Scene()
	{
		Application.LoadLevel("drift");
		Time.time = 0;
		gas = Button("GasPedal", 1650);
		brake = Button("BrakePedal", 1400);
		gear = Button("vites", 1200);
		renk gasLook = Add<renk>(gas.gameObject);
		(gasLook.GasPedal, gasLook.GasPedalopak) = (new Texture2D(), new Texture2D());
		renkbrake brakeLook = Add<renkbrake>(brake.gameObject);
		(brakeLook.BrakePedal, brakeLook.BrakePedalopak) = (new Texture2D(), new Texture2D());
		vites gearLook = Add<vites>(gear.gameObject);
		(gearLook.ilerivites, gearLook.gerivites) = (new Texture2D(), new Texture2D());
		Add<DireksiyonAndroid>(new GameObject("Direksiyon")).direksiyonTexture = new Texture2D();
		Add<settings>(new GameObject("Setting"));
		Joystick joystick = Add<Joystick>(new GameObject("joystick"));
		(joystick.joystickTexture, joystick.joystickcase) = (new Texture2D(), new Texture2D());
		Add<Level_unlocker>(new GameObject("Finish_collider"));
		new GameObject("Engel");
		new GameObject("barrier") { tag = "barierr" }.AddComponent<Animator>();

		car = new GameObject("GTR");
		body = car.AddComponent<Rigidbody>();
		engine = car.AddComponent<AudioSource>();
		for (int i = 0; i < 4; i++)
		{
			var collider = new GameObject("WheelCollider" + i);
			collider.transform.position = new Vector3(i % 2 == 0 ? -0.8f : 0.8f, 0.5f, i < 2 ? 1.4f : -1.4f);
			wheels[i] = collider.AddComponent<WheelCollider>();
			Add<WheelAlignment>(new GameObject("Wheel" + i)).CorrespondingCollider = wheels[i];
		}
		control = Add<CarControldrift>(car);
		(control.Wheel_FL, control.Wheel_FR, control.Wheel_RL, control.Wheel_RR) = (wheels[0], wheels[1], wheels[2], wheels[3]);
		control.GearRatio = new[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
		control.COM = new GameObject("COM").transform;
		control.vites = gear;
		carpma1 crash = Add<carpma1>(car);
		crash.crash = new GameObject("crash").AddComponent<AudioSource>();
		crash.failed = failed = Hidden("failed").AddComponent<GUIText>();
		(crash.menu, crash.restart, crash.karartma) = (Hidden("menu").AddComponent<GUITexture>(), Hidden("restart").AddComponent<GUITexture>(), Hidden("karartma").AddComponent<GUITexture>());
		(crash.altlik, crash.crashgui) = (Hidden("altlik"), Hidden("crashgui"));
		SendTo(null, "Awake");
		SendTo(null, "Start");
	}

	static GUITexture Button(string name, float x)
	{
		GUITexture button = new GameObject(name).AddComponent<GUITexture>();
		button.pixelInset = new Rect(x, 40, 200, 260);
		return button;
	}

	static GameObject Hidden(string name) => new GameObject(name) { active = false };

	public T Add<T>(GameObject owner) where T : MonoBehaviour, new()
	{
		T script = owner.AddComponent<T>();
		scripts.Add(script);
		return script;
	}

	/// <summary>
	/// Sends a message to the scripts on one object, or to all of them for null, enabled or not, as
	/// Unity does for Awake, Start, collisions and triggers.
	/// </summary>
	public void SendTo(GameObject target, string message, params object[] args)
	{
		foreach (MonoBehaviour script in scripts.ToArray())
			if (target is null || script.gameObject == target)
				script.GetType().GetMethod(message)?.Invoke(script, args);
	}

	/// <summary>
	/// One frame: the touches of this frame, the clock moved on, then Update and OnGUI on enabled scripts.
	/// </summary>
	public void Frame(params Touch[] touches)
	{
		Input.touches = touches;
		Time.time += Time.deltaTime;
		foreach (string message in new[] { "Update", "OnGUI" })
			foreach (MonoBehaviour script in scripts.ToArray())
				if (script.enabled && script.gameObject.active)
					script.GetType().GetMethod(message)?.Invoke(script, null);
	}
}
