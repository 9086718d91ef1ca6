// Stand-in for the Unity engine, which can't run here: only the members that src/, the example and
// the tests call. What the engine would show or play is written to the console, one line each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal static List<GameObject> objects = new();
		internal static List<(float due, MonoBehaviour behaviour, string method)> invokes = new();
		internal static float time;

		public static void Clear() {
			objects.Clear();
			invokes.Clear();
		}

		// One frame of dt seconds: Awake and then Start for behaviours new to the scene, Update for
		// all, then the clock moves on and each Invoke whose delay has passed runs once.
		public static void Frame(float dt) {
			var all = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			var fresh = all.Where(b => !b.started).ToList();
			fresh.ForEach(b => b.Call("Awake"));
			fresh.ForEach(b => { b.started = true; b.Call("Start"); });
			all.ForEach(b => b.Call("Update"));
			time += dt;
			foreach (var i in invokes.Where(i => i.due <= time).ToList()) {
				if (invokes.Remove(i)) i.behaviour.Call(i.method);
			}
		}
	}

	public class GameObject {
		public string name;
		public Transform transform = new Transform();
		internal List<Component> components = new();

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value) {
			Console.WriteLine(name + (value ? " shown" : " hidden"));
		}
	}

	public class Transform {
		public Vector3 position;
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// The engine calls a script's methods by name, private ones too.
		internal void Call(string method) {
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}

		public void Invoke(string method, float delay) {
			Engine.invokes.Add((Engine.time + delay, this, method));
		}

		public static T FindObjectOfType<T>() {
			return Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		}
	}

	public record struct Vector2(float x, float y) {
		public static Vector2 zero => new Vector2(0, 0);
	}

	public record struct Vector3(float x, float y, float z) {
		public static float Distance(Vector3 a, Vector3 b) {
			return System.Numerics.Vector3.Distance(new(a.x, a.y, a.z), new(b.x, b.y, b.z));
		}
	}

	public static class Random {
		public static float Range(float min, float max) {
			return min + (float)System.Random.Shared.NextDouble() * (max - min);
		}
	}

	public class Sprite { }

	public class AudioClip { }

	public class AnimationClip {
		public float length;
	}

	public class Camera : Component { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Animator : Component {
		public void SetTrigger(string name) {
			Console.WriteLine(gameObject.name + " trigger " + name);
		}
	}

	public class AudioSource : Component {
		public float pitch = 1;
		public float panStereo;

		public void PlayOneShot(AudioClip clip, float volume) {
			Console.WriteLine($"{gameObject.name} plays its clip: volume {volume:F2}, pitch {pitch:F2}, pan {panStereo:F2}");
		}
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		// Loading a scene drops the current scene's objects.
		public static void LoadScene(string name) {
			Engine.Clear();
			Console.WriteLine("scene loaded: " + name);
		}
	}
}
