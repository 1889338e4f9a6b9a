/*
 * Draws a crafting menu with immediate-mode GUI on every OnGUI pass. Six fixed recipe buttons each
 * pick an item code, and if the counts read through v's z component cover that recipe, they store
 * its two ingredient codes, amounts and a duration. Once an item is chosen, its name, description
 * and requirement text are shown with either a craft button or a missing-materials label. Crafting
 * spends stamina, adds the product, removes the ingredients, fills bp's bps fields, hides this
 * menu and activates bp. Setting Reset to 1 clears the selection on the next pass, and Atras
 * restores three other objects.
 */
using UnityEngine;

[System.Serializable]
public class menu_elaborar : MonoBehaviour
{
	public GUISkin customGuiStyle = null;
	public GameObject v = null;
	public GameObject bp = null;
	public GameObject Atras1 = null;
	public GameObject Atras2 = null;
	public GameObject Atras3 = null;
	/// <summary>
	/// Set to 1 from outside to clear the current selection at the start of the next OnGUI pass; it
	/// is put back to 0 there.
	/// </summary>
	public int Reset = 0;

	private int pagn = 0;
	private GameObject item_actual;
	private int elaborar = 0;
	/// <summary>
	/// Duration handed to bps.time; it pairs with the texts, 0.25 going with "15 Min" and 0.5 with
	/// "30 Min".
	/// </summary>
	private float time = 0;
	/// <summary>
	/// 1 only when the last chosen recipe's materials were present at the moment it was clicked; it
	/// decides between the craft button and the missing-materials label.
	/// </summary>
	private int elaborar_si = 0;
	private string elaborar_time = "";
	private string elaborar_texto = "";
	private string requiere_texto = "";
	private int requiere_cod1 = 0;
	private int requiere_cant1 = 0;
	private int requiere_cod2 = 0;
	private int requiere_cant2 = 0;
	private int Cod = 0;
	private float rnd = 0;
	private int cant = 0;
	private int bar = 0;
	private int terminar = 0;

	private float nextTime = 0;
    private float rateTime = 0.015f;

	public virtual void OnGUI()
	{
		// Clears the chosen code, the craftable flag and the requirement text, so nothing from the
		// previous selection is drawn.
		if (Reset == 1) {
			elaborar_si = 0;
			Reset = 0;
			bar = 0;
			Cod = 0;
			elaborar = 0;
			terminar = 0;
			requiere_texto = "";
			item_actual = null;
		}
		
		GUI.depth = 1;
		// The assigned skin is shared by reference, so the font sizes, alignment and colours below
		// are written into it again on every pass.
		GUI.skin = customGuiStyle;
		GUI.skin.button.fontSize = (int)(FontScale(6));
		GUI.skin.label.fontSize = (int)(FontScale(5));		
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.skin.button.alignment = TextAnchor.MiddleLeft;
		GUI.skin.label.normal.textColor = new Color32(255,200,0,255);

		GUI.Label (new Rect(PosX(5), PosY(0), PosX(45), PosY(10)), "ELABORAR");
		
		GUI.skin.label.normal.textColor = new Color(255, 200, 0);
		if (GUI.Button (new Rect(PosX(5), PosY(10), PosX(45), PosY(10)), "* " + v.GetComponent<z>().itemInf(26,"Nombre")))
		{
			Cod = 26;
			// Cleared first so a recipe without enough materials never inherits the craftable flag
			// of the previous choice; the ingredient fields keep old values but are only read when
			// the flag is 1.
			elaborar_si = 0;
			requiere_texto = "Requiere: 2 Madera \nTiempo: 15 Min";
			if (v.GetComponent<z>().getItem(20)>=2)
			{
				elaborar_si = 1;
				time = 0.25f;
				elaborar_time = "Tiempo: 15 Min";
				requiere_cod1 = 20;
				requiere_cant1 = 2;
				// This recipe has one ingredient, so the second slot repeats wood with amount 0,
				// and the second addItem call in the craft step adds zero.
				requiere_cod2 = 20;
				requiere_cant2 = 0;
			}
		}
		
		GUI.skin.label.normal.textColor = new Color(255, 200, 0);
		if (GUI.Button (new Rect(PosX(5), PosY(20), PosX(45), PosY(10)), "* " + v.GetComponent<z>().itemInf(27,"Nombre")))
		{
			Cod = 27;
			elaborar_si = 0;
			requiere_texto = "Requiere: 2 Madera + 1 Cuerda \nTiempo: 15 Min";
			if (v.GetComponent<z>().getItem(20)>=2 && v.GetComponent<z>().getItem(21)>=1)
			{
				elaborar_si = 1;
				time = 0.25f;
				elaborar_time = "Tiempo: 15 Min";
				requiere_cod1 = 20;
				requiere_cant1 = 2;
				requiere_cod2 = 21;
				requiere_cant2 = 1;
			}
		}
		
		GUI.skin.label.normal.textColor = new Color(255, 200, 0);
		if (GUI.Button (new Rect(PosX(5), PosY(30), PosX(45), PosY(10)), "* " + v.GetComponent<z>().itemInf(28,"Nombre")))
		{
			Cod = 28;
			elaborar_si = 0;
			requiere_texto = "Requiere: 1 Madera + 1 Cuerda \nTiempo: 30 Min";
			if (v.GetComponent<z>().getItem(20)>=1 && v.GetComponent<z>().getItem(21)>=1)
			{
				elaborar_si = 1;
				time = 0.5f;
				elaborar_time = "Tiempo: 30 Min";
				requiere_cod1 = 20;
				requiere_cant1 = 1;
				requiere_cod2 = 21;
				requiere_cant2 = 1;
			}
		}
		
		GUI.skin.label.normal.textColor = new Color(255, 200, 0);
		if (GUI.Button (new Rect(PosX(5), PosY(40), PosX(45), PosY(10)), "* " + v.GetComponent<z>().itemInf(31,"Nombre")))
		{
			Cod = 31;
			elaborar_si = 0;
			requiere_texto = "Requiere: 4 Madera + 1 Cuerda \nTiempo: 30 Min";
			if (v.GetComponent<z>().getItem(20)>=4 && v.GetComponent<z>().getItem(21)>=1)
			{
				elaborar_si = 1;
				time = 0.5f;
				elaborar_time = "Tiempo: 30 Min";
				requiere_cod1 = 20;
				requiere_cant1 = 4;
				requiere_cod2 = 21;
				requiere_cant2 = 1;
			}
		}
		
		GUI.skin.label.normal.textColor = new Color(255, 200, 0);
		// Right-hand column, narrower than the left one (35 against 45 percent of width).
		if (GUI.Button (new Rect(PosX(50), PosY(10), PosX(35), PosY(10)), "* " + v.GetComponent<z>().itemInf(29,"Nombre")))
		{
			Cod = 29;
			elaborar_si = 0;
			requiere_texto = "Requiere: 4 Madera + 1 Cuerda \nTiempo: 30 Min";
			if (v.GetComponent<z>().getItem(20)>=4 && v.GetComponent<z>().getItem(21)>=1)
			{
				elaborar_si = 1;
				time = 0.5f;
				elaborar_time = "Tiempo: 30 Min";
				requiere_cod1 = 20;
				requiere_cant1 = 4;
				requiere_cod2 = 21;
				requiere_cant2 = 1;
			}
		}
		
		GUI.skin.label.normal.textColor = new Color(255, 200, 0);
		if (GUI.Button (new Rect(PosX(50), PosY(20), PosX(35), PosY(10)), "* " + v.GetComponent<z>().itemInf(30,"Nombre")))
		{
			Cod = 30;
			elaborar_si = 0;
			requiere_texto = "Requiere: 4 Madera + 1 Cuerda \nTiempo: 30 Min";
			if (v.GetComponent<z>().getItem(20)>=4 && v.GetComponent<z>().getItem(21)>=1)
			{
				elaborar_si = 1;
				time = 0.5f;
				elaborar_time = "Tiempo: 30 Min";
				requiere_cod1 = 20;
				requiere_cant1 = 4;
				requiere_cod2 = 21;
				requiere_cant2 = 1;
			}
		}
		
		// Cod is 0 until a recipe button is clicked and goes back to 0 after a successful craft,
		// which hides this detail area.
		if (Cod != 0)
		{
			GUI.skin.label.normal.textColor = new Color32(255,200,0,255);
			GUI.skin.button.normal.textColor = new Color32(255,200,0,255);
			GUI.skin.label.alignment = TextAnchor.UpperLeft;
			GUI.Label (new Rect(PosX(5), PosY(60), PosX(40), PosY(10)), v.GetComponent<z>().itemInf(Cod,"Nombre"));
			GUI.Label (new Rect(PosX(5), PosY(70), PosX(40), PosY(25)), v.GetComponent<z>().itemInf(Cod,"Desc"));
			GUI.Label (new Rect(PosX(50), PosY(60), PosX(50), PosY(20)), requiere_texto);
			
			if (elaborar_si == 1)
			{
				if (GUI.Button (new Rect(PosX(50), PosY(80), PosX(30), PosY(10)), "<< Elaborar >>"))
				{
					// Stamina is checked at craft time, not when the recipe was chosen; on failure
					// only texto_informar is set and no items change, but the panel switch below
					// still runs.
					if (v.GetComponent<z>().Bstamina>=1)
					{
						v.GetComponent<z>().barraAdd("Stamina", -1);

						v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sElaborar);

						// Inventory changes at the click, before the progress panel runs; for
						// recipe 28 this adds one item 28, then passes -1 for code 20 and -1 for
						// code 21.
						v.GetComponent<z>().addItem(Cod,1); 
						v.GetComponent<z>().addItem(requiere_cod1,-requiere_cant1); 
						v.GetComponent<z>().addItem(requiere_cod2,-requiere_cant2); 
						bp.GetComponent<bps>().texto_progreso = "Elaborando...";
						bp.GetComponent<bps>().time = time;
						bp.GetComponent<bps>().texto_time = elaborar_time;
						bp.GetComponent<bps>().texto_terminar = "1 " + v.GetComponent<z>().itemInf(Cod, "Nombre") + "\nse ha agregado al inventario.";
						bp.GetComponent<bps>().titulo = "Craft";
						bp.GetComponent<bps>().texto_informar = "";
						// Only cleared on success, so after a stamina failure the same recipe
						// remains selected.
						Cod = 0;
					}
					else
						bp.GetComponent<bps>().texto_informar = "No hay suficiente Resistencia Fisica.\nRequieres minimo 5%.";
					// Runs for both outcomes: this menu hides, bp is activated with Reset 1, and
					// this object goes into Siguiente1 while the other two are cleared.
					this.gameObject.SetActive(false);
					bp.SetActive(true);
					bp.GetComponent<bps>().Reset = 1;
					bp.GetComponent<bps>().Siguiente1 = this.gameObject;
					bp.GetComponent<bps>().Siguiente2 = null;
					bp.GetComponent<bps>().Siguiente3 = null;
				}
			}
			else
			{
				GUI.skin.label.normal.textColor = Color.red;
				GUI.Label (new Rect(PosX(50), PosY(80), PosX(30), PosY(10)), "** Faltan materiales **");
			}
			
		}
		
		// Hides this menu and activates the three Atras objects; the selection is kept unless
		// Reset is set.
		if (GUI.Button (new Rect(PosX(85), PosY(0), PosX(15), PosY(15)), "<< Atras"))
		{
			 v.GetComponent<z>().PlayClipAt (v.GetComponent<z>().sAtras);
			 this.gameObject.SetActive(false);
			 Atras1.SetActive(true);
			 Atras2.SetActive(true);
			 Atras3.SetActive(true);
		}
	}

	public virtual void Update() {}

	public virtual float FontScale(float Valor)
	{
		// Font size is a percentage of screen height; at 720 pixels tall, FontScale(6) gives 43.2,
		// which the caller truncates to 43.
		int height = Screen.height;
		float res = (height * Valor) / 100;
		return res;
	}

	public virtual int PosX(int Valor)
	{
		// Integer arithmetic truncates: at 1366 wide, PosX(5) is 6830/100 = 68, and at 1280 wide,
		// PosX(45) is 576.
		int width = Screen.width;
		int res = (width * Valor) / 100;
		return res;
	}

	public virtual int PosY(int Valor)
	{
		// Same percentage mapping on height; at 720 tall, PosY(10) is 72.
		int height = Screen.height;
		int res = (height * Valor) / 100;
		return res;
	}
}
