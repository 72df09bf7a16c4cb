// Stand-in for Unity, the host engine, which is not rebuilt: the members the scripts call,
// and what a host needs to build a scene and send it messages.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}
	public class MonoBehaviour : Component {}
	public class Collider2D : Component {}
	public class AudioSource : Component {
		public bool isPlaying;
		public void Play(){ isPlaying = true; }
	}
	public class Transform : Component {
		public Vector3 position;
		internal List<Transform> children = new List<Transform>();
		public void Translate(Vector3 offset){ position = new Vector3(position.x + offset.x, position.y + offset.y, position.z + offset.z); }
		public void SetParent(Transform parent){ parent.children.Add(this); }
	}
	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero = new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
	}
	public class GameObject {
		public string tag = "Untagged";
		public Transform transform;
		List<Component> components = new List<Component>();
		public GameObject(){ transform = AddComponent<Transform>(); }
		/// <summary>
		/// No Awake, OnEnable or Start runs here, unlike Unity, which calls Awake at once; hosts
		/// must send these themselves.
		/// </summary>
		public T AddComponent<T>() where T : Component, new(){
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		public void SendMessage(string name, object value = null){
			foreach(Component c in components.ToArray()){
				MethodInfo m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[]{ value });
			}
		}
	}
	public static class Debug {
		public static void Log(object message) => System.Console.WriteLine(message);
	}
	public static class Time {
		public static float fixedDeltaTime = 0.02f;
	}
	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}
	public static class Application {
		/// <summary>
		/// Prints the URL instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) => System.Console.WriteLine(url);
	}
	public static class WWW {
		public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
	}
}
