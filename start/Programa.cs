using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's part: builds level 0 (Escena) and runs the stand-in's frame loop from commands
/// typed on standard input: "clic NOMBRE", "boton TEXTO", "espera SEGUNDOS". After each one it
/// prints the screen. The end of the input ends the program.
/// </summary>
public static class Programa
{
	public static void Main()
	{
		Motor.Iniciar(Escena.Construir);
		Motor.Fotograma();
		Pantalla();
		string linea;
		while ((linea = Console.ReadLine()) != null)
		{
			if (!Orden(linea))
				Console.WriteLine("(ordenes: clic NOMBRE, boton TEXTO, espera SEGUNDOS)");
			Pantalla();
		}
	}

	//Una orden y un fotograma despues, para que lo que se abrio se dibuje
	public static bool Orden(string linea)
	{
		string[] orden = linea.Trim().Split(' ', 2);
		string valor = orden.Length > 1 ? orden[1] : "";
		if (orden[0] == "clic" && !Motor.Clic(valor))
			Console.WriteLine("(no hay un boton activo " + valor + ")");
		else if (orden[0] == "boton")
		{
			Motor.Pulsar(valor);
			Motor.Fotograma();
		}
		else if (orden[0] == "espera" && float.TryParse(valor, NumberStyles.Float, CultureInfo.InvariantCulture, out float segundos))
			for (float t = 0; t < segundos; t += Time.deltaTime)
				Motor.Fotograma();
		else if (orden[0] != "clic")
			return false;
		Motor.Fotograma();
		return true;
	}

	//Los textos activos (* los que se pueden pulsar con clic), luego lo que dibujo OnGUI
	static void Pantalla()
	{
		Console.WriteLine("--------");
		foreach (GameObject o in Motor.Objetos)
			if (o.activeInHierarchy && o.GetComponent<GUIText>() != null)
			{
				bool clic = o.GetComponent<BotonPartida>() != null || o.GetComponent<BotonRefugio>() != null || o.GetComponent<Share>() != null;
				Console.WriteLine((clic ? "* " : "  ") + o.name + ": " + o.GetComponent<GUIText>().text.Replace("\n", " / "));
			}
		foreach (string d in GUI.dibujado)
			Console.WriteLine("  " + d.Replace("\n", " / "));
	}
}
