using System.Linq;
using UnityEngine;
using Xunit;

// Una partida desde el nivel 0 que construye el programa de inicio, jugada con sus ordenes.
public abstract class Juego
{
	protected Juego()
	{
		PlayerPrefs.DeleteAll();
		Motor.Iniciar(Escena.Construir);
		Motor.Fotograma();
	}

	protected static GameObject O(string nombre) { return Motor.Objetos.First(o => o.name == nombre); }
	protected static z Z { get { return O("v").GetComponent<z>(); } }
	protected static bps Bp { get { return O("bp").GetComponent<bps>(); } }
	protected static bool Visto(string texto) { return GUI.dibujado.Any(d => d.Contains(texto)); }

	protected static void Orden(params string[] ordenes)
	{
		foreach (string o in ordenes)
			Assert.True(Programa.Orden(o));
	}

	protected static void Continuar() { Orden("espera 3", "boton Continuar"); }

	protected static void Jugar() { Orden("boton Jugar"); }

	// Una accion con el azar fijo
	protected static void Clic(string boton, int semilla = 0)
	{
		Random.InitState(semilla);
		Orden("clic " + boton);
	}
}
