// Stand-in for Unity: the scene objects and components that src/ calls. Not the engine: no rendering
// and no physics simulation; what physics would report is a plain value that the caller sets.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// In this stub only a null reference converts to false; in Unity the conversion is also
		/// false for an object that has been destroyed.
		/// </summary>
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null);

		/// <summary>
		/// In this stub only a GameObject can be copied, and its components are copied field by
		/// field with MemberwiseClone, so any references they hold stay shared; Unity's Instantiate
		/// accepts any Object and copies the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			foreach (var component in source.components)
			{
				if (component is Transform) continue;
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject => this;
		public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));
		public ParticleEmitter particleEmitter => (ParticleEmitter)GetComponent(typeof(ParticleEmitter));

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public static GameObject Find(string name) => scene.Find(o => o.name == name && o.active);
		/// <summary>
		/// In this stub inactive objects are included and an unknown tag gives an empty array,
		/// unlike Unity, which returns only active objects and throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.FindAll(o => o.tag == tag).ToArray();

		// A new scene replaces every object of the old one.
		internal static void Unload() => scene.Clear();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		public GUITexture guiTexture => gameObject.guiTexture;
		public bool active { get => gameObject.active; set => gameObject.active = value; }
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);

		// Runs the routine through at once: WaitForSeconds does not wait.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) { }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		// No parents here, so local and world position are one.
		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 up => rotation * Vector3.up;

		public Vector3 TransformPoint(Vector3 point) =>
			position + rotation * new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public Vector3 centerOfMass;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1f;
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color;
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Collider : Component { }

	public class WheelCollider : Collider
	{
		public float rpm, steerAngle, motorTorque, brakeTorque, radius, suspensionDistance;
		public WheelFrictionCurve forwardFriction, sidewaysFriction;
		public Vector3 center;
		public WheelHit groundHit;

		/// <summary>
		/// In this stub the wheel always reports ground contact and returns whatever groundHit
		/// holds, unlike Unity, which returns false while the wheel is off the ground.
		/// </summary>
		public bool GetGroundHit(out WheelHit hit)
		{
			hit = groundHit;
			return true;
		}
	}

	public struct WheelFrictionCurve
	{
		public float stiffness, asymptoteSlip, asymptoteValue;
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		// The only ground is the flat plane y = 0.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			Vector3 ray = direction.normalized;
			if (ray.y >= 0f || origin.y < 0f || origin.y / -ray.y > maxDistance)
				return false;
			hitInfo.point = origin + ray * (origin.y / -ray.y);
			return true;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Animator : Behaviour
	{
		public void Rebind() { }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}

// Imported by the scripts and never used; empty here.
namespace UnityScript { }
namespace UnityScript.Lang { }
namespace Boo.Lang { }
