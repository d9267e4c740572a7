// Stand-in for the Unity engine, not Unity's code: the objects and components that the scripts in
// src/ and the host in example/ use, with only the members they call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class AudioClip : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		/// <summary>
		/// Unity runs a new MonoBehaviour's Awake as soon as it is added to an active object; this
		/// stub only builds the component, and Engine.Load calls Awake after the builder returns.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Transform : Component
	{
		public Vector3 position;

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		// The force acts for one 0.02 s physics step on a body of 1 kg.
		public void AddForce(float x, float y, float z)
		{
			velocity = velocity + new Vector3(x, y, z) * 0.02f;
		}

		// Rotation is not drawn, so spin changes nothing here.
		public void AddTorque(float x, float y, float z)
		{
		}
	}

	// A solid box around the object's position; bodies that enter it bounce off.
	public class BoxCollider : Component
	{
		public Vector3 size;

		public bool Holds(Vector3 point) => Math.Abs(point.x - transform.position.x) < size.x / 2 && Math.Abs(point.y - transform.position.y) < size.y / 2;
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// Only prints the clip's name and volume, where Unity plays the sound.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volume)
		{
			Console.WriteLine("sound " + clip.name + " at volume " + volume.ToString("0.00"));
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public int fontSize;
	}

	public class MonoBehaviour : Behaviour
	{
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => (AudioSource)gameObject.GetComponent(typeof(AudioSource));
		public Renderer renderer => (Renderer)gameObject.GetComponent(typeof(Renderer));

		public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);

		public void StartCoroutine_Auto(IEnumerator routine) => Engine.Run(routine);
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3(0, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b + a * -1) * Math.Clamp(t, 0, 1);
	}

	public static class Random
	{
		public static System.Random source = new System.Random();

		/// <summary>
		/// Unity's float Range can return max; NextDouble here stays below 1, so max never comes
		/// out.
		/// </summary>
		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
	}
}
