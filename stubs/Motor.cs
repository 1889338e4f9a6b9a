// Stand-in for Unity's immediate GUI and for the frame loop that Unity runs: Unity isn't on these
// machines.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter, LowerCenter }

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		private static GUISkin piel;
		private static GUISkin porDefecto = new GUISkin();
		// Lo dibujado en el fotograma y la pulsacion que espera su boton.
		public static List<string> dibujado = new List<string>();
		internal static string pulsado;

		public static int depth;
		public static GUISkin skin
		{
			get { return piel ?? porDefecto; }
			set { piel = value; }
		}

		public static void Label(Rect position, string text) { dibujado.Add(text); }

		public static bool Button(Rect position, string text)
		{
			dibujado.Add("[" + text + "]");
			if (pulsado == null || !text.Contains(pulsado)) return false;
			pulsado = null;
			return true;
		}
	}

	// El bucle de fotogramas: Awake y Start una vez, luego Update y OnGUI, en los objetos activos.
	public static class Motor
	{
		internal static List<GameObject> objetos = new List<GameObject>();
		internal static List<Object> porDestruir = new List<Object>();
		internal static bool cargar;
		private static Action nivel0;

		public static IReadOnlyList<GameObject> Objetos { get { return objetos; } }

		// Registra el constructor del nivel 0 y lo carga.
		public static void Iniciar(Action constructor)
		{
			nivel0 = constructor;
			Time.time = 0;
			Cargar();
		}

		private static void Cargar()
		{
			cargar = false;
			objetos.Clear();
			porDestruir.Clear();
			nivel0();
		}

		public static void Fotograma()
		{
			Time.time += Time.deltaTime;
			GUI.dibujado.Clear();
			foreach (string paso in new[] { "Awake", "Start", "Update", "OnGUI" })
				foreach (GameObject o in objetos.ToArray())
					foreach (Component c in o.componentes.ToArray())
						if (c is MonoBehaviour m && o.activeInHierarchy && (paso == "Update" || paso == "OnGUI" ? m.hechos.Contains("Start") : m.hechos.Add(paso)))
							Llamar(m, paso);
			GUI.pulsado = null;
			foreach (Object o in porDestruir)
				if (o is GameObject g) Quitar(g);
			porDestruir.Clear();
			if (cargar) Cargar();
		}

		private static void Quitar(GameObject g)
		{
			foreach (Transform hijo in g.transform) Quitar(hijo.gameObject);
			g.transform.parent = null;
			objetos.Remove(g);
		}

		// Unity busca estos metodos por su nombre, tambien los privados.
		private static bool Llamar(MonoBehaviour m, string metodo)
		{
			MethodInfo mi = m.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			mi?.Invoke(m, BindingFlags.DoNotWrapExceptions, null, null, null);
			return mi != null;
		}

		// OnMouseDown al objeto activo de ese nombre.
		public static bool Clic(string nombre)
		{
			GameObject o = GameObject.Find(nombre);
			bool hecho = false;
			if (o != null)
				foreach (Component c in o.componentes.ToArray())
					if (c is MonoBehaviour m) hecho |= Llamar(m, "OnMouseDown");
			return hecho;
		}

		// El boton cuyo texto contiene este devuelve true en el proximo fotograma.
		public static void Pulsar(string texto) { GUI.pulsado = texto; }
	}
}
