// A stand-in for the Unity engine (Unity 4 API): keeps values, sends the scripts their messages, draws nothing.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// Destroys at once, unlike Unity, which delays destruction until after the current Update
		/// loop.
		/// </summary>
		public static void Destroy(GameObject go)
		{
			foreach (var c in go.components.ToArray())
			{
				c.Send("OnDestroy");
				c.destroyed = true;
			}
			go.destroyed = true;
			GameObject.all.Remove(go);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public Component GetComponent(string type)
		{
			return gameObject.components.FirstOrDefault(c => c.GetType().Name == type || c.GetType().FullName == type);
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return GameObject.all.Where(g => g.transform.IsChildOf(transform)).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		// A message is one of the script's own methods, private ones too, found by its name.
		internal void Send(string message)
		{
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: changing it sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 localEulerAngles;
		public Transform parent;

		internal bool IsChildOf(Transform other) { return this == other || parent != null && parent.IsChildOf(other); }
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public static GameObject Find(string name) { return all.FirstOrDefault(g => g.activeSelf && g.name == name); }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			// Awake runs even on an inactive object, unlike Unity, which delays it until the
			// object is activated.
			c.Send("Awake");
			if (activeSelf) c.Send("OnEnable");
			return c;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			// Deactivating sends nothing here, whereas Unity sends OnDisable.
			foreach (var b in components.OfType<Behaviour>().Where(b => value && b.enabled).ToArray()) b.Send("OnEnable");
		}
	}

	public static class Engine
	{
		// One frame: Start once before a script's first Update, then Update, to the enabled scripts of active objects.
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (var b in GameObject.all.SelectMany(g => g.components.OfType<Behaviour>()).ToArray())
			{
				if (!b.enabled || !b.gameObject.activeSelf) continue;
				if (!b.started) b.Send("Start");
				b.started = true;
				b.Send("Update");
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)System.Math.PI / 180F;
	}

	public struct Vector2
	{
		public float x, y;
		public static readonly Vector2 zero;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return a + -1 * b; }
		public static Vector3 operator *(float d, Vector3 a) { return new Vector3(d * a.x, d * a.y, d * a.z); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Color
	{
	}

	public struct Keyframe
	{
		public float time, value;

		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		/// <summary>
		/// A plain array, so writing an element changes the curve itself. In Unity, keys returns a
		/// copy.
		/// </summary>
		public Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys) { this.keys = (Keyframe[])keys.Clone(); }

		// Interpolates between two neighbouring keys; outside them the end value holds.
		public float Evaluate(float time)
		{
			int i = 0;
			while (i < keys.Length && keys[i].time < time) ++i;
			if (i == 0) return keys[0].value;
			if (i == keys.Length) return keys[i - 1].value;
			Keyframe a = keys[i - 1], b = keys[i];
			return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public enum FogMode { Linear = 1, Exponential, ExponentialSquared }

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor, ambientLight;
		public static FogMode fogMode;
		public static float fogDensity, fogStartDistance, fogEndDistance;
	}

	public class Texture2D : Object
	{
	}

	public class LightmapData
	{
		public Texture2D lightmapFar;
	}

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps;
	}

	public enum LightShadows { None, Hard, Soft }

	public class Light : Behaviour
	{
		public LightShadows shadows;
		public float shadowStrength, shadowBias, shadowSoftness, shadowSoftnessFade;
	}

	public class Renderer : Component
	{
		public Material[] materials;
		/// <summary>
		/// Returns the shared material itself; Unity's material instantiates a copy for the
		/// renderer.
		/// </summary>
		public Material material { get { return materials[0]; } }
	}

	public class Material : Object
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetFloat(string property, float value) { floats[property] = value; }
		public float GetFloat(string property) { return floats.GetValueOrDefault(property); }
		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }
		public Vector2 GetTextureOffset(string property) { return offsets.GetValueOrDefault(property); }
	}
}
