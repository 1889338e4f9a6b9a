/*
 * Builds level 0 in memory: the control object v with its z component, the inventory root, the
 * sound holders, the progress screen bp, the action, bar and statistics panels and each menu, and
 * then links their public fields to one another. Motor.Iniciar calls Construir, and calls it again
 * after a level load. Panels are shown and hidden through SetActive on these shared objects, and a
 * child is only seen or clicked while every ancestor is active.
 */
using UnityEngine;

/// <summary>
/// Nivel 0: los objetos que tenia la escena de Unity, con sus componentes y campos. Solo
/// menu_inicio esta activo al empezar. Sonidos, letras, skins y texturas van en blanco.
/// </summary>
public static class Escena
{
	/// <summary>
	/// Each new GameObject joins Motor.objetos, so creation order is the order of Update and OnGUI
	/// calls and of GameObject.Find. The parent is set before SetActive, so a child made with
	/// activo true under an inactive panel still stays hidden.
	/// </summary>
	static GameObject Objeto(string nombre, GameObject padre, bool activo)
	{
		GameObject o = new GameObject(nombre);
		if (padre != null) o.transform.parent = padre.transform;
		o.SetActive(activo);
		return o;
	}

	//Un boton o una barra: textura y texto
	static GameObject Boton(string nombre, GameObject padre, string texto)
	{
		// Pantalla prints every active object with a GUIText, so the text given here is what the
		// host shows for the button or bar.
		GameObject o = Objeto(nombre, padre, true);
		o.AddComponent<GUITexture>();
		o.AddComponent<GUIText>().text = texto;
		return o;
	}

	public static void Construir()
	{
		GameObject v = Objeto("v", null, true);
		z control = v.AddComponent<z>();
		// Every public AudioClip field of z gets a clip named after the field, so PlayClipAt
		// prints, for example, "(sonido sMenu01)". A null clip would fail when its name is read.
		foreach (System.Reflection.FieldInfo f in typeof(z).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(control, new AudioClip { name = f.Name });
		// The inventory root has no parent and is active; z.addItem puts each item object under
		// it.
		control.Inventario = Objeto("Inventario", null, true);
		GameObject SonidoFuego = Objeto("SonidoFuego", null, false);
		GameObject SonidoLluvia = Objeto("SonidoLluvia", null, false);

		//Pantalla de progreso
		GameObject bp = Objeto("bp", null, false);
		bps progreso = bp.AddComponent<bps>();
		progreso.v = v;
		progreso.barraNombre = Objeto("barraNombre", bp, true);
		progreso.barraNombre.AddComponent<GUIText>();
		progreso.barraColor = Objeto("barraColor", bp, true);
		progreso.barraColor.AddComponent<GUITexture>();
		progreso.SonidoFuego = SonidoFuego;
		progreso.SonidoLluvia = SonidoLluvia;

		//Atras1: acciones, Atras2: barras, Atras3: estadisticas
		GameObject Acciones = Objeto("Acciones", null, false);
		GameObject Barras = Objeto("Barras", null, false);
		GameObject[] barra = new GameObject[4];
		string[] nombres = { "Energia", "Agua", "Calor", "Resistencia" };
		for (int i = 0; i < 4; i++)
		{
			barra[i] = Boton(nombres[i], Barras, nombres[i]);
			barra[i].AddComponent<barraScreen>();
			// Children are kept in the order they are added: 0 is Roja, 1 is Verde and 2 is Valor.
			// z.mostrarBarra reads children 1 and 2, so this order must stay.
			Objeto(nombres[i] + "Roja", barra[i], true).AddComponent<GUITexture>();
			Objeto(nombres[i] + "Verde", barra[i], true).AddComponent<GUITexture>();
			Objeto(nombres[i] + "Valor", barra[i], true).AddComponent<GUIText>();
		}
		// The indices follow the names array, so "Resistencia" (index 3) is the stamina bar.
		control.barraEnergia = barra[0];
		control.barraAgua = barra[1];
		control.barraCalor = barra[2];
		control.barraStamina = barra[3];
		GameObject Estadisticas = Objeto("Estadisticas", null, false);
		Estadisticas.AddComponent<menu_estadisticas>().v = v;

		//Campamento: refugio, dormir y fuego vuelven a el con las barras
		GameObject Campamento = Objeto("menu_refugio", null, false);
		menu_refugio refugio = Campamento.AddComponent<menu_refugio>();
		GameObject Fuego = Objeto("menu_fuego", null, false);
		// Each option is a child of Campamento, so it shows only while that menu is active. Going
		// back, it reopens Campamento and Barras.
		BotonRefugio Opcion(string nombre, string texto, string titulo, GameObject Siguiente1)
		{
			BotonRefugio b = Boton(nombre, Campamento, texto).AddComponent<BotonRefugio>();
			b.v = v; b.bp = bp; b.titulo = titulo;
			b.Atras1 = Campamento; b.Atras2 = Barras; b.Atras3 = Campamento;
			b.Siguiente1 = Siguiente1; b.Siguiente2 = Barras;
			return b;
		}
		refugio.ORefugio = Opcion("ORefugio", "Refugio 1h - Requiere: 5 Madera, 1 cuerda", "Refugio", bp).gameObject;
		refugio.ODormir = Opcion("ODormir", "Dormir 3h", "Dormir", bp).gameObject;
		refugio.OFuego = Opcion("OFuego", "Fuego", "Fuego", Fuego).gameObject;
		Objeto("Fondo", Campamento, true).AddComponent<GUITexture>();
		refugio.v = v; refugio.bp = bp;
		refugio.Atras1 = Acciones; refugio.Atras2 = Barras; refugio.Atras3 = Estadisticas;

		menu_fuego fuego = Fuego.AddComponent<menu_fuego>();
		fuego.v = v; fuego.bp = bp; fuego.SonidoFuego = SonidoFuego;
		fuego.Atras1 = Campamento; fuego.Atras2 = Barras; fuego.Atras3 = Campamento;

		GameObject Elaborar = Objeto("menu_elaborar", null, false);
		menu_elaborar elaborar = Elaborar.AddComponent<menu_elaborar>();
		elaborar.v = v; elaborar.bp = bp;
		elaborar.Atras1 = Acciones; elaborar.Atras2 = Barras; elaborar.Atras3 = Estadisticas;

		GameObject Trampas = Objeto("menu_trampa", null, false);
		menu_trampa trampa = Trampas.AddComponent<menu_trampa>();
		trampa.v = v; trampa.bp = bp;
		trampa.Atras1 = Acciones; trampa.Atras2 = Barras; trampa.Atras3 = Estadisticas;

		GameObject Mochila = Objeto("menu_inventario", null, false);
		menu_inventario inventario = Mochila.AddComponent<menu_inventario>();
		inventario.v = v;
		inventario.Atras1 = Acciones; inventario.Atras2 = Barras; inventario.Atras3 = Estadisticas;

		// Inicio is created before its component is added, because menu_pausa and menu_creditos
		// need it as the screen they return to. menu_inicio is then given Creditos once that
		// object exists.
		GameObject Inicio = Objeto("menu_inicio", null, true);
		GameObject Pausa = Objeto("menu_pausa", null, false);
		menu_pausa pausa = Pausa.AddComponent<menu_pausa>();
		pausa.v = v; pausa.Inventario = control.Inventario; pausa.Siguiente1 = Inicio;
		pausa.Atras1 = Acciones; pausa.Atras2 = Barras; pausa.Atras3 = Estadisticas;

		GameObject Creditos = Objeto("menu_creditos", null, false);
		menu_creditos creditos = Creditos.AddComponent<menu_creditos>();
		creditos.v = v; creditos.Siguiente1 = Inicio;

		menu_inicio inicio = Inicio.AddComponent<menu_inicio>();
		inicio.v = v; inicio.Creditos = Creditos;
		inicio.Siguiente1 = Acciones; inicio.Siguiente2 = Barras; inicio.Siguiente3 = Estadisticas;
		// Compartir is a child of Inicio, so it can be clicked only on the start screen.
		Share compartir = Boton("Compartir", Inicio, "Compartir").AddComponent<Share>();
		compartir.title = "Compartir";
		compartir.content = "Estoy a 80 Km de la civilización. ¿Podrás llegar?";
		progreso.Inicio = Inicio;

		//Botones de acciones y de menus
		void Accion(string nombre, string texto, string titulo, GameObject Siguiente1, GameObject Siguiente2)
		{
			// Uses refugio.ORefugio, so every call must come after the camp options are created.
			BotonPartida b = Boton(nombre, Acciones, texto).AddComponent<BotonPartida>();
			b.v = v; b.bp = bp; b.BotonRefugio = refugio.ORefugio; b.SonidoFuego = SonidoFuego; b.titulo = titulo;
			b.Atras1 = Acciones; b.Atras2 = Barras; b.Atras3 = Estadisticas;
			b.Siguiente1 = Siguiente1; b.Siguiente2 = Siguiente2;
		}
		Accion("BuscarAgua", "Buscar agua", "BuscarAgua", bp, null);
		Accion("BuscarMadera", "Buscar madera", "BuscarMadera", bp, null);
		Accion("Pescar", "Pescar", "Pescar", bp, null);
		Accion("Viajar", "Viajar", "Viajar", bp, null);
		// Menu buttons have an empty titulo and also reopen Barras, while the four actions lead to
		// bp with no second panel.
		Accion("Campamento", "Campamento", "", Campamento, Barras);
		Accion("Mochila", "Inventario", "", Mochila, Barras);
		Accion("Elaborar", "Elaborar", "", Elaborar, Barras);
		Accion("Trampas", "Trampas", "", Trampas, Barras);
		Accion("Pausa", "Pausa", "", Pausa, Barras);
	}
}
