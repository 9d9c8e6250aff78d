// Stand-in for the Unity engine, which is not on these machines: only the members that the game's
// scripts call, and the few that the example needs to do the engine's part. No rendering, physics,
// hierarchy or scene files; the example builds the objects and delivers the messages and frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Calls the named method, private ones too, on each script of this object, as the engine
		/// delivers Awake, Start, Update, OnTriggerEnter and a button's click.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke (script, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);

		/// <summary>Turns to face the point: yaw about Y from +Z, pitch positive downwards.</summary>
		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			float yaw = (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI);
			float pitch = (float)(-Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI);
			rotation = Quaternion.Euler (pitch, yaw, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>Keeps the angles it is given; nothing here composes rotations.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Sprite : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class Terrain : Component
	{
		public TerrainData terrainData;
	}

	public class TerrainData : Object
	{
		public SplatPrototype[] splatPrototypes = new SplatPrototype[0];
	}

	public class SplatPrototype
	{
		public Texture2D texture;
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Application
	{
		/// <summary>Set by LoadLevel; the scene changes when the host sees it.</summary>
		public static int loadedLevel;

		public static void LoadLevel (int index)
		{
			loadedLevel = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("Opening " + url);
		}
	}

	/// <summary>Kept in memory; Save writes PlayerPrefs.txt in the current folder, and the first read loads it.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					if (File.Exists (FileName))
						foreach (string line in File.ReadAllLines (FileName)) {
							string[] part = line.Split ('\t', 3);
							values [part [0]] = part [1] == "int" ? int.Parse (part [2], CultureInfo.InvariantCulture) : part [2];
						}
				}
				return values;
			}
		}

		public static int GetInt (string key)
		{
			return Values.TryGetValue (key, out object value) && value is int number ? number : 0;
		}

		public static string GetString (string key)
		{
			return Values.TryGetValue (key, out object value) && value is string text ? text : "";
		}

		public static void SetInt (string key, int value)
		{
			Values [key] = value;
		}

		public static void SetString (string key, string value)
		{
			Values [key] = value;
		}

		public static bool HasKey (string key)
		{
			return Values.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
		}

		public static void Save ()
		{
			File.WriteAllLines (FileName, Values.Select (v => v.Key + "\t" + (v.Value is int ? "int" : "string") + "\t" + v.Value));
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Button : Component
	{
		public bool interactable = true;
		public Image image;
	}

	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Only here so that the scripts' using compiles.</summary>
	public static class SceneManager
	{
	}
}
