/*
 * Drives the game through the Juego base helpers and checks the resulting state of Z, the panel Bp
 * and scene objects. Jugar opens a game, Clic and Orden send input, Continuar closes the result
 * panel, and O and Visto look up objects and visible text. Most facts call Jugar first, because
 * the helpers act on the game that call sets up. Where a result draws on Random, Random.InitState
 * runs just before the step that rolls, so the outcome is fixed.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Un test por trabajo de JOBS.md, y las reglas de las que dependen.
public class Trabajos : Juego
{
	[Fact]
	public void J01_JugarEmpiezaUnaPartidaNueva()
	{
		Jugar();
		// After Jugar, the starting bars, distance and three item stacks are expected.
		Assert.Equal(new[] { 2000, 100, 100, 100, 80 }, new[] { Z.Benergia, Z.Bagua, Z.Bcalor, Z.Bstamina, Z.Distancia });
		Assert.Equal(new[] { 2, 1, 1 }, new[] { Z.getItem(15), Z.getItem(24), Z.getItem(25) });
		Assert.True(O("Acciones").activeSelf && O("Barras").activeSelf && O("Estadisticas").activeSelf);
		Assert.False(O("menu_inicio").activeSelf);
	}

	[Fact]
	public void J02_BuscarAguaEnElLago()
	{
		Jugar();
		// ambAgua set to 1 puts a lake or river in the zone.
		Z.ambAgua = 1;
		Clic("BuscarAgua");
		// One item 15 turns into one item 0 (2 → 1 and 0 → 1), and stamina drops 100 → 95.
		Assert.Equal(new[] { 1, 1, 95 }, new[] { Z.getItem(0), Z.getItem(15), Z.Bstamina });
		Assert.Equal("15 minutos", Bp.texto_time);
	}

	[Fact]
	public void BuscarAguaCompruebaResistenciaLagoLluviaYBotella()
	{
		Jugar();
		Z.Bstamina = 4;
		Clic("BuscarAgua");
		Assert.StartsWith("No hay suficiente Energía Fisica.\nrequieres minimo 5%", Bp.texto_informar);
		Continuar();
		Z.Bstamina = 100;
		Clic("BuscarAgua");
		Assert.Equal("No hay un lago o rio en esta zona.", Bp.texto_informar);
		Continuar();
		Z.Lluvia = 1;
		Clic("BuscarAgua");
		Assert.Equal(1, Z.getItem(1));
		Continuar();
		Z.ambAgua = 1;
		Z.addItem(15, -1);
		Clic("BuscarAgua");
		Assert.StartsWith("No hay botellas disponibles.", Bp.texto_informar);
		// The refused attempt adds no item 0.
		Assert.Equal(0, Z.getItem(0));
	}

	[Fact]
	public void J03_BuscarMadera()
	{
		Jugar();
		// Stamina falls 10, energy 100, heat 5 and water 2 for one search.
		Clic("BuscarMadera", 14);
		Assert.InRange(Z.getItem(20), 1, 3);
		Assert.Equal(3, Z.getItem(32));
		Assert.Equal(new[] { 1900, 98, 95, 90 }, new[] { Z.Benergia, Z.Bagua, Z.Bcalor, Z.Bstamina });
		Continuar();
		// At 9, just under the 10 minimum, the search is refused and nothing is charged.
		Z.Bstamina = 9;
		Clic("BuscarMadera");
		Assert.StartsWith("No hay suficiente Energía Fisica.\nrequieres minimo 10%", Bp.texto_informar);
		Assert.Equal(9, Z.Bstamina);
	}

	[Fact]
	public void J04_PescarCompruebaEnOrdenYPesca()
	{
		Jugar();
		Z.Bstamina = 14;
		Clic("Pescar");
		Assert.StartsWith("No hay suficiente Energía Fisica.\nrequieres minimo 15%", Bp.texto_informar);
		Continuar();
		Z.Bstamina = 100;
		Clic("Pescar");
		Assert.Equal("No hay un lago o rio en esta zona.", Bp.texto_informar);
		Continuar();
		Z.ambAgua = 1;
		Clic("Pescar");
		Assert.Equal("Necesito una caña de pesca.", Bp.texto_informar);
		Continuar();
		Z.addItem(28, 1);
		Clic("Pescar", 14);
		Assert.Equal(1, Z.getItem(12));
		Assert.Equal("Has pescando un Pez grande", Bp.texto_terminar);
	}

	[Fact]
	public void J05_ViajarAOtroLugar()
	{
		Jugar();
		// Travel resets a built shelter and a set snare. The shelter label goes back to its
		// requirements text.
		Z.Refugio = 1;
		Z.TrampaLazo = 1;
		O("ORefugio").GetComponent<GUIText>().text = "YA DISPONIBLE";
		Clic("Viajar");
		// Distance falls by 2 to 4 (80 → 76..78) and stamina by 30 (100 → 70).
		Assert.InRange(Z.Distancia, 76, 78);
		Assert.InRange(Z.getItem(21), 2, 3);
		Assert.Equal(new[] { 0, 0, 70 }, new[] { Z.Refugio, Z.TrampaLazo, Z.Bstamina });
		Assert.Equal("Refugio 1h - Requiere: 5 Madera, 1 cuerda", O("ORefugio").GetComponent<GUIText>().text);
		Continuar();
		// Forty more of item 20 push the carried total past the 40 that travel allows.
		Z.addItem(20, 40);
		Clic("Viajar");
		Assert.StartsWith("Solo puedo llevar minimo 40 objeto", Bp.texto_informar);
	}

	[Fact]
	public void J06_ProgresoLlenaLaBarraYContinuarPasaElTiempo()
	{
		Jugar();
		Z.Lluvia = 1;
		Z.LluviaTime = 1;
		Z.Fuego = 1;
		Z.FuegoTime = 5;
		Clic("BuscarMadera");
		Orden("espera 1");
		Assert.False(Visto("Completado!") || Visto("Continuar"));
		Orden("espera 2");
		Assert.Equal("Completado!", O("barraNombre").GetComponent<GUIText>().text);
		Random.InitState(0);
		Orden("boton Continuar");
		Assert.Equal(1, Z.Tiempo);
		Assert.Equal(new[] { 0f, 4f }, new[] { Z.LluviaTime, Z.FuegoTime });
		Assert.False(O("bp").activeSelf);
		Assert.True(O("Acciones").activeSelf && O("Barras").activeSelf && O("Estadisticas").activeSelf);
		Z.Bstamina = 0;
		Clic("Pescar");
		// A failed action still goes through the panel, which shows the 15% stamina message until
		// Continuar hides it.
		Orden("espera 3");
		Assert.True(O("bp").activeSelf && Visto("requieres minimo 15%"));
		Orden("boton Continuar");
		Assert.False(O("bp").activeSelf);
	}

	[Fact]
	public void J07_UnaTrampaCaptura()
	{
		Jugar();
		Z.TrampaLazo = 1;
		Z.TrampaLazoTime = 1;
		Z.Trampa4 = 1;
		Z.Trampa4Time = 1;
		Clic("BuscarMadera");
		Random.InitState(1);
		Continuar();
		Assert.Equal(1, Z.getItem(9));
		Assert.Equal(new[] { 0, 1 }, new[] { Z.TrampaLazo, Z.Trampa4Time });
		Assert.StartsWith("La Trampas de Lazo ha capturado algo.", Bp.texto_informar);
		Assert.True(O("bp").activeSelf);
		Orden("boton Continuar");
		Assert.Equal(new[] { 1, 1 }, new[] { (int)Z.Tiempo, Z.Trampa4Time });
		Assert.False(O("bp").activeSelf);
		Clic("BuscarMadera");
		Random.InitState(1);
		Continuar();
		Assert.Equal(2, Z.getItem(9));
		Assert.StartsWith("La Trampas Cuatro(4)", Bp.texto_informar);
	}

	[Fact]
	public void J07_LaTrampaParaPecesDaPeces()
	{
		Jugar();
		Z.TrampaPez = 1;
		Z.TrampaPezTime = 1;
		Clic("BuscarMadera");
		Random.InitState(1);
		Continuar();
		Assert.Equal(1, Z.getItem(11));
		Assert.Equal(0, Z.TrampaPez);
	}

	[Fact]
	public void J08_MuerteYVueltaAlInicio()
	{
		Jugar();
		Z.Bagua = 2;
		Z.Tiempo = 50;
		Z.Distancia = 30;
		PlayerPrefs.SetInt("invTotal", 0);
		Clic("BuscarMadera");
		Continuar();
		Assert.Equal("Muerte por DESHIDRATACIÓN.\nTiempo de supervivencia: 2 dias\nDistancia recorrida: 50 Km\nVuelve a intentarlo.", Bp.texto_informar);
		z muerto = Z;
		Orden("boton Continuar");
		Assert.NotSame(muerto, Z);
		Assert.False(PlayerPrefs.HasKey("invTotal"));
		Assert.True(O("menu_inicio").activeSelf);
		Jugar();
		Assert.Equal(new[] { 100, 80, 2 }, new[] { Z.Bagua, Z.Distancia, Z.getItem(15) });
	}

	[Fact]
	public void J09_LlegadaALaCivilizacion()
	{
		Jugar();
		Z.Distancia = 2;
		Z.Tiempo = 72;
		Clic("Viajar");
		Continuar();
		Assert.StartsWith("Despues de 3 DIAS de arduo viaje, has llegado", Bp.texto_informar);
		z antes = Z;
		Orden("boton Continuar");
		Assert.NotSame(antes, Z);
		Assert.True(O("menu_inicio").activeSelf);
	}

	[Fact]
	public void J10_Campamento()
	{
		Jugar();
		Orden("clic Campamento");
		Assert.True(O("menu_refugio").activeSelf && O("Barras").activeSelf);
		Assert.False(O("Acciones").activeSelf);
		Assert.Equal(new Rect(-64, -72, 140, 144), O("ODormir").GetComponent<GUITexture>().pixelInset);
		Assert.Equal(new Vector2(0, -100), O("OFuego").GetComponent<GUIText>().pixelOffset);
		Orden("boton Atras");
		Assert.True(O("Acciones").activeSelf && O("Estadisticas").activeSelf);
		Assert.False(O("menu_refugio").activeSelf);
	}

	[Fact]
	public void J11_ConstruirElRefugio()
	{
		Jugar();
		Orden("clic Campamento", "clic ORefugio");
		Assert.Equal("No hay suficientes materiales.", Bp.texto_informar);
		Continuar();
		Z.addItem(20, 5);
		Z.addItem(21, 1);
		Orden("clic ORefugio");
		Assert.Equal(new[] { 1, 0, 0 }, new[] { Z.Refugio, Z.getItem(20), Z.getItem(21) });
		Assert.Equal("YA DISPONIBLE", O("ORefugio").GetComponent<GUIText>().text);
		Continuar();
		Assert.Equal(1, Z.Tiempo);
		Assert.True(O("menu_refugio").activeSelf);
		Orden("clic ORefugio");
		Assert.False(O("bp").activeSelf);
		Assert.True(O("menu_refugio").activeSelf);
	}

	[Fact]
	public void J12_DormirSegunRefugioYFuego()
	{
		Jugar();
		Z.Bcalor = 50;
		Z.Bstamina = 50;
		Orden("clic Campamento", "clic ODormir");
		Assert.Equal(new[] { 30, 55, 95 }, new[] { Z.Bcalor, Z.Bstamina, Z.Bagua });
		Continuar();
		Assert.Equal(3, Z.Tiempo);
		Z.Refugio = 1;
		Z.Fuego = 1;
		Z.FuegoTime = 5;
		Orden("clic ODormir");
		Assert.Equal(new[] { 65, 75, 93 }, new[] { Z.Bcalor, Z.Bstamina, Z.Bagua });
	}

	[Fact]
	public void J13_FuegoEncenderAlimentarYCocinar()
	{
		Jugar();
		Orden("clic Campamento", "clic OFuego");
		Random.InitState(0);
		Orden("boton Usar Fosforos");
		Assert.Equal(new[] { 1, 0 }, new[] { Z.Fuego, Z.getItem(24) });
		Assert.True(O("SonidoFuego").activeSelf);
		Continuar();
		Assert.True(Visto("FOGATA (Tiempo: 15 Min)"));
		Z.addItem(20, 1);
		Z.addItem(3, 1);
		Z.addItem(0, 1);
		Orden("boton AGREGAR MADERA");
		// Wood adds 2 hours to the 0.25 left: 0.25 + 2 = 2.25.
		Assert.Equal(2.25f, Z.FuegoTime);
		Orden("boton CARNE CRUDA");
		// Cooking turns one item 3 into two of item 5, and boiling turns item 0 into item 1.
		Assert.Equal(new[] { 0, 2 }, new[] { Z.getItem(3), Z.getItem(5) });
		Continuar();
		Orden("boton AGUA NO POTABLE");
		Assert.Equal(new[] { 0, 1 }, new[] { Z.getItem(0), Z.getItem(1) });
	}

	[Fact]
	public void J14_ElaborarConYSinMateriales()
	{
		Jugar();
		Orden("clic Elaborar", "boton Caña de pesca");
		Assert.True(Visto("** Faltan materiales **"));
		Z.addItem(20, 1);
		Z.addItem(21, 1);
		Orden("boton Caña de pesca", "boton Elaborar >>");
		Assert.Equal(new[] { 1, 0, 0 }, new[] { Z.getItem(28), Z.getItem(20), Z.getItem(21) });
		Assert.True(O("bp").activeSelf);
		Assert.Equal("Tiempo: 30 Min", Bp.texto_time);
		Continuar();
		Assert.True(O("menu_elaborar").activeSelf);
	}

	[Fact]
	public void J15_TrampasInstalarYDesinstalar()
	{
		Jugar();
		Z.addItem(29, 2);
		Orden("clic Trampas", "boton Trampa de lazo", "boton INSTALAR");
		Assert.Equal(new[] { 1, 1 }, new[] { Z.TrampaLazo, Z.getItem(29) });
		Assert.InRange(Z.TrampaLazoTime, 1, 4);
		Continuar();
		Orden("boton Trampa de lazo", "boton DESINSTALAR");
		Assert.Equal(new[] { 0, 2 }, new[] { Z.TrampaLazo, Z.getItem(29) });
		Continuar();
		Orden("boton Trampa cuatro");
		Assert.True(Visto("** NO DISPONIBLE **"));
	}

	[Fact]
	public void J15_LaTrampaParaPecesNecesitaAgua()
	{
		Jugar();
		Z.addItem(31, 1);
		Orden("clic Trampas", "boton Trampa para peces", "boton INSTALAR");
		Assert.Equal("No hay un rio / lago disponible", Bp.texto_informar);
		Assert.Equal(new[] { 0, 0, 1 }, new[] { Z.TrampaPez, Z.TrampaPezTime, Z.getItem(31) });
		Continuar();
		Z.ambAgua = 1;
		Orden("boton Trampa para peces", "boton INSTALAR");
		Assert.Equal(new[] { 1, 0 }, new[] { Z.TrampaPez, Z.getItem(31) });
	}

	[Fact]
	public void J16_InventarioDescartarYVaciar()
	{
		Jugar();
		Z.addItem(0, 1);
		Orden("clic Mochila");
		Assert.True(Visto("[* 2 - Botella de plástico]") && Visto("[* 1 - Agua no potable]"));
		Orden("boton Agua no potable");
		Assert.True(Visto("Hay que hervirla") && Visto("<< Descartar >>"));
		Orden("boton Vaciar");
		Assert.Equal(new[] { 0, 3 }, new[] { Z.getItem(0), Z.getItem(15) });
		Assert.False(Visto("<< Vaciar >>"));
		Orden("boton Fosforos", "boton Descartar");
		Assert.Equal(0, Z.getItem(24));
		Orden("boton Atras");
		Assert.True(O("Acciones").activeSelf);
	}

	[Fact]
	public void J16_InventarioBeberComerLimpiar()
	{
		// Drinking item 1 adds 25 water and returns an item 15. Eating item 5 adds 400 energy.
		// Cleaning item 9 gives item 3, which offers neither clean nor eat.
		Jugar();
		Z.Bagua = 50;
		Z.Benergia = 1000;
		Z.addItem(1, 1);
		Z.addItem(5, 1);
		Z.addItem(9, 1);
		Orden("clic Mochila", "boton Agua potable", "boton Beber");
		Assert.Equal(new[] { 75, 0, 3 }, new[] { Z.Bagua, Z.getItem(1), Z.getItem(15) });
		Orden("boton Carne asada", "boton Comer");
		Assert.Equal(new[] { 1400, 0 }, new[] { Z.Benergia, Z.getItem(5) });
		Orden("boton Conejo", "boton Limpiar");
		Assert.Equal(new[] { 0, 1 }, new[] { Z.getItem(9), Z.getItem(3) });
		Orden("boton Carne cruda");
		Assert.False(Visto("<< Limpiar >>") || Visto("<< Comer >>"));
	}

	[Fact]
	public void J17_PausaSiGuardaYNoVuelve()
	{
		Jugar();
		Orden("clic Pausa", "boton No");
		Assert.True(O("Acciones").activeSelf && O("Barras").activeSelf && O("Estadisticas").activeSelf);
		Orden("clic Pausa", "boton Si");
		Assert.Equal(3, PlayerPrefs.GetInt("invTotal"));
		Assert.Equal(80, PlayerPrefs.GetInt("Distancia"));
		Assert.Equal(0, O("Inventario").transform.childCount);
		Assert.True(O("menu_inicio").activeSelf);
		Assert.False(O("Acciones").activeSelf);
	}

	[Fact]
	public void J18_JugarCargaLaPartidaGuardada()
	{
		Jugar();
		Z.addItem(20, 7);
		Z.Benergia = 1500; Z.Bagua = 60; Z.Bcalor = 70; Z.Bstamina = 40;
		Z.Tiempo = 30.5f; Z.Distancia = 50; Z.Refugio = 1; Z.ambAgua = 1;
		Z.Lluvia = 1; Z.LluviaTime = 1.5f; Z.Fuego = 1; Z.FuegoTime = 2.25f;
		Z.TrampaLazo = 1; Z.TrampaLazoTime = 3; Z.Trampa4 = 1; Z.Trampa4Time = 2; Z.TrampaPez = 1; Z.TrampaPezTime = 1;
		Orden("clic Pausa", "boton Si");
		// Reloading the scene and running one frame before Jugar shows that Jugar restores the
		// saved state rather than the starting one.
		Application.LoadLevel(0);
		Motor.Fotograma();
		Jugar();
		Assert.Equal(new[] { 2, 1, 1, 7 }, new[] { Z.getItem(15), Z.getItem(24), Z.getItem(25), Z.getItem(20) });
		Assert.Equal(new[] { 1500, 60, 70, 40, 50, 1, 1, 1, 1, 1, 3, 1, 2, 1, 1 }, new[] { Z.Benergia, Z.Bagua, Z.Bcalor, Z.Bstamina,
			Z.Distancia, Z.Refugio, Z.ambAgua, Z.Lluvia, Z.Fuego, Z.TrampaLazo, Z.TrampaLazoTime, Z.Trampa4, Z.Trampa4Time, Z.TrampaPez, Z.TrampaPezTime });
		Assert.Equal(new[] { 30.5f, 1.5f, 2.25f }, new[] { Z.Tiempo, Z.LluviaTime, Z.FuegoTime });
		Assert.True(O("Acciones").activeSelf);
	}

	[Fact]
	public void J19_Creditos()
	{
		// No Jugar is needed, since the credits are reached from the start menu.
		Orden("boton Creditos");
		Assert.True(O("menu_creditos").activeSelf);
		Assert.True(Visto("Desarrollado por:"));
		Orden("boton Volver al inicio");
		Assert.True(O("menu_inicio").activeSelf);
		Assert.False(O("menu_creditos").activeSelf);
	}

	[Fact]
	public void J20_LosMetodosDeLosCreditosColocanUnObjeto()
	{
		menu_creditos creditos = O("menu_creditos").GetComponent<menu_creditos>();
		GameObject objeto = O("Compartir");
		creditos.GUITEXTO("Compartir", 75, 25);
		Assert.Equal(new Vector2(320, 180), objeto.GetComponent<GUIText>().pixelOffset);
		Assert.Equal(36, objeto.GetComponent<GUIText>().fontSize);
		creditos.GUITEXTURE("Compartir", 50, 50);
		Rect inset = objeto.GetComponent<GUITexture>().pixelInset;
		// Floats are compared with a 0.001 tolerance, because the inset values are products of
		// screen sizes.
		Assert.Equal(new[] { -25.6f, -25.6f, 46.08f, 46.08f }, new[] { inset.x, inset.y, inset.width, inset.height }, (a, b) => System.Math.Abs(a - b) < 0.001f);
		creditos.GUITEXTURE2("Compartir", 50, 25, 10);
		Assert.Equal(new Rect(-36, -36, 72, 72), objeto.GetComponent<GUITexture>().pixelInset);
		Assert.Equal(0.75f, objeto.transform.position.y, 0.001f);
	}

	[Fact]
	public void J21_Estadisticas()
	{
		Jugar();
		Z.ambAgua = 1;
		Z.Lluvia = 1;
		Z.Tiempo = 47;
		// A frame must run for the statistics text to refresh. Tiempo 47 still reads 1 day and 48
		// reads 2.
		Motor.Fotograma();
		Assert.True(Visto("Río Disponible") && Visto("Esta Lloviendo!") && Visto("Tiempo: 1 dia") && Visto("80 Km de la civilización"));
		Z.Tiempo = 48;
		Motor.Fotograma();
		Assert.True(Visto("Tiempo: 2 dias"));
	}

	[Fact]
	public void J22_BarrasDelTamanoDeLaPantallaConSuValor()
	{
		Jugar();
		Z.Bagua = 50;
		Orden("espera 0");
		Assert.Equal(32, O("Agua").GetComponent<GUIText>().fontSize);
		// Bar width scales with value over maximum: water 50/100 of 320 gives 160, and full energy
		// fills all 320.
		Assert.Equal(new Rect(0, 0, 160, 50), O("AguaVerde").GetComponent<GUITexture>().pixelInset);
		Assert.Equal(320, O("EnergiaVerde").GetComponent<GUITexture>().pixelInset.width);
		Assert.Equal("50%", O("AguaValor").GetComponent<GUIText>().text);
	}

	[Fact]
	public void J23_CompartirLlamaAlPluginDeAndroid()
	{
		// Standard output is captured so the plugin call's logged text can be checked, and it is
		// then given back to the console.
		StringWriter salida = new StringWriter();
		System.Console.SetOut(salida);
		Orden("clic Compartir");
		System.Console.SetOut(new StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
		Assert.Contains("(android com.ari.tool.UnityAndroidTool.share(Compartir, , Estoy a 80 Km", salida.ToString());
	}
}
