// Stand-in for Unity's UnityEngine: Unity isn't on these machines. Only the members that the
// game's scripts call, each doing its work in memory; the frame loop is in Motor.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Surte efecto al final del fotograma, como en Unity.
		public static void Destroy(Object obj)
		{
			Motor.porDestruir.Add(obj);
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> componentes = new List<Component>();
		private bool activo = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Motor.objetos.Add(this);
		}

		public void SetActive(bool value) { activo = value; }
		public bool activeSelf { get { return activo; } }
		// Un hijo de un padre inactivo esta inactivo.
		public bool activeInHierarchy
		{
			get { return activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Component GetComponent(Type type)
		{
			return componentes.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component
		{
			return GetComponent(typeof(T)) as T;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			componentes.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return Motor.objetos.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		// Awake y Start ya llamados.
		internal HashSet<string> hechos = new HashSet<string>();
	}

	public class Transform : Component, IEnumerable
	{
		private Transform padre;
		private List<Transform> hijos = new List<Transform>();
		public Vector3 position;

		public Transform parent
		{
			get { return padre; }
			set
			{
				if (padre != null) padre.hijos.Remove(this);
				padre = value;
				if (padre != null) padre.hijos.Add(this);
			}
		}
		public int childCount { get { return hijos.Count; } }
		public Transform GetChild(int index) { return hijos[index]; }
		public IEnumerator GetEnumerator() { return hijos.ToArray().GetEnumerator(); }
	}

	public class GUIText : Component
	{
		public string text = "";
		public Color color;
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public class GUITexture : Component
	{
		public Color color;
		public Rect pixelInset;
	}

	public class Font : Object { }
	public class TextAsset : Object { public string text; }

	public class AudioClip : Object { }

	public class AudioSource
	{
		// El audio es un dispositivo: se escribe el nombre del sonido.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("(sonido " + clip.name + ")");
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0); } }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public static class Random
	{
		private static System.Random generador = new System.Random();

		public static void InitState(int seed) { generador = new System.Random(seed); }
		// Con enteros el maximo queda fuera.
		public static int Range(int min, int max) { return generador.Next(min, max); }
		// Con decimales entran los dos extremos.
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)(generador.Next() / (double)(int.MaxValue - 1));
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	// Se guardan en memoria, con su tipo: GetInt de una clave float da el valor por defecto.
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> claves = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { claves[key] = value; }
		public static void SetFloat(string key, float value) { claves[key] = value; }
		public static int GetInt(string key, int defaultValue = 0)
		{
			return claves.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}
		public static float GetFloat(string key, float defaultValue = 0)
		{
			return claves.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}
		public static bool HasKey(string key) { return claves.ContainsKey(key); }
		public static void DeleteAll() { claves.Clear(); }
	}

	public static class Application
	{
		// Al final del fotograma se destruye todo y se construye el nivel 0 otra vez.
		public static void LoadLevel(int index)
		{
			Console.WriteLine("(cargando nivel " + index + ")");
			Motor.cargar = true;
		}
	}

	public static class Resources
	{
		// Un archivo de texto en la carpeta Resources junto a la compilacion.
		public static T Load<T>(string path) where T : Object
		{
			string ruta = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(ruta) ? new TextAsset { name = path, text = File.ReadAllText(ruta) } as T : null;
		}
	}

	// El dispositivo Android y su plugin no estan: se escribe la llamada.
	public class AndroidJavaClass
	{
		private string clase;

		public AndroidJavaClass(string className) { clase = className; }

		public void CallStatic(string methodName, params object[] args)
		{
			Console.WriteLine("(android " + clase + "." + methodName + "(" + string.Join(", ", args) + "))");
		}
	}
}
