using UnityEngine;

/// <summary>
/// Control principal en v: barras, tiempo, lugar, lluvia, fuego, trampas e inventario. Cada hijo
/// de Inventario lleva un item: Codigo es el codigo y Size cuantos hay.
/// </summary>
[System.Serializable]
public class z : MonoBehaviour
{
	//Barras: Energia de 0 a 2000, las demas de 0 a 100. Una partida nueva empieza llena.
	public int Benergia = 2000;
	public int Bagua = 100;
	public int Bcalor = 100;
	public int Bstamina = 100;
	//Horas de juego y Km que faltan hasta la civilizacion
	public float Tiempo = 0;
	public int Distancia = 80;
	public int Refugio = 0;
	public int ambAgua = 0;
	public int Lluvia = 0;
	public float LluviaTime = 0;
	public int Fuego = 0;
	public float FuegoTime = 0;
	public int TrampaLazo = 0;
	public int TrampaLazoTime = 0;
	public int Trampa4 = 0;
	public int Trampa4Time = 0;
	public int TrampaPez = 0;
	public int TrampaPezTime = 0;
	public int inventarioMax = 40;
	public GameObject Inventario;
	//Barras en pantalla (barraScreen): hijo 1 la barra verde, hijo 2 el valor
	public GameObject barraEnergia;
	public GameObject barraAgua;
	public GameObject barraCalor;
	public GameObject barraStamina;
	public AudioClip sMenu01, sAgua, sCaminar, sPescar, sAmbiente, sElaborar, sAtras, sFosforos, sMaderaCrack, sFuego;

	//Catalogo de objetos (Resources/items.txt), la primera fila nombra los campos
	private string[] catalogo;

	public void Update()
	{
		mostrarBarra(barraEnergia, Benergia, 2000);
		mostrarBarra(barraAgua, Bagua, 100);
		mostrarBarra(barraCalor, Bcalor, 100);
		mostrarBarra(barraStamina, Bstamina, 100);
	}

	private void mostrarBarra(GameObject barra, int valor, int max)
	{
		Rect inset = barra.transform.GetChild(1).gameObject.GetComponent<GUITexture>().pixelInset;
		inset.width = PosX(25) * valor / max;
		barra.transform.GetChild(1).gameObject.GetComponent<GUITexture>().pixelInset = inset;
		barra.transform.GetChild(2).gameObject.GetComponent<GUIText>().text = valor * 100 / max + "%";
	}

	private string[] filas()
	{
		if (catalogo == null)
			catalogo = Resources.Load<TextAsset>("items").text.Trim().Split('\n');
		return catalogo;
	}

	//Campo del catalogo para ese codigo: "Nombre", "Desc"...
	public string itemInf(int codigo, string campo)
	{
		foreach (string fila in filas())
			if (fila.Split('\t')[0] == codigo.ToString())
				return fila.Split('\t')[System.Array.IndexOf(filas()[0].Split('\t'), campo)];
		return null;
	}

	//Partida nueva: los objetos iniciales del catalogo (Size)
	public void itemsIniciales()
	{
		foreach (string fila in filas())
			if (int.TryParse(fila.Split('\t')[3], out int cant) && cant > 0)
				addItem(int.Parse(fila.Split('\t')[0]), cant);
	}

	private GameObject buscar(int codigo)
	{
		foreach (Transform hijo in Inventario.transform)
			if (hijo.gameObject.GetComponent<item>().Codigo == codigo)
				return hijo.gameObject;
		return null;
	}

	//Se llama con int, float u object
	public int getItem(object codigo)
	{
		GameObject hijo = buscar(System.Convert.ToInt32(codigo));
		return hijo == null ? 0 : hijo.GetComponent<item>().Size;
	}

	//Suma cant (o resta si es negativa); crea el objeto si falta y lo quita al llegar a 0
	public void addItem(int codigo, int cant)
	{
		GameObject hijo = buscar(codigo);
		if (hijo == null)
		{
			hijo = new GameObject(itemInf(codigo, "Nombre"));
			hijo.transform.parent = Inventario.transform;
			item it = hijo.AddComponent<item>();
			it.Codigo = codigo;
			it.Tipo = itemInf(codigo, "Tipo");
			it.Nombre = itemInf(codigo, "Nombre");
			it.Desc = itemInf(codigo, "Desc");
			it.Vence = int.Parse(itemInf(codigo, "Vence"));
		}
		hijo.GetComponent<item>().Size += cant;
		if (hijo.GetComponent<item>().Size <= 0)
		{
			//Fuera del inventario ya, Destroy surte efecto al final del fotograma
			hijo.transform.parent = null;
			Destroy(hijo);
		}
	}

	public int inventarioTotal()
	{
		int total = 0;
		foreach (Transform hijo in Inventario.transform)
			total += hijo.gameObject.GetComponent<item>().Size;
		return total;
	}

	public void barraAdd(string barra, int valor)
	{
		switch (barra)
		{
			case "Energia": Benergia = System.Math.Clamp(Benergia + valor, 0, 2000); break;
			case "Agua": Bagua = System.Math.Clamp(Bagua + valor, 0, 100); break;
			case "Calor": Bcalor = System.Math.Clamp(Bcalor + valor, 0, 100); break;
			case "Stamina": Bstamina = System.Math.Clamp(Bstamina + valor, 0, 100); break;
		}
	}

	//Horas en texto: "15 Min", "1 Hora", "2 Horas 15 Min"
	public string TiempoHM(float horas)
	{
		int h = (int)horas;
		int m = (int)System.Math.Round((horas - h) * 60);
		string txt = h == 0 ? "" : h == 1 ? "1 Hora" : h + " Horas";
		if (m > 0 || h == 0)
			txt = (txt + " " + m + " Min").Trim();
		return txt;
	}

	public void PlayClipAt(AudioClip clip)
	{
		AudioSource.PlayClipAtPoint(clip, transform.position);
	}

	//Función para rellenar las medidas del horizontal
	public int PosX(int Valor)
	{
		return Screen.width * Valor / 100;
	}
}
