/*
 * Draws the fire menu in one of two modes chosen by Fuego on v's z component. With no fire, it
 * lists four fire-starting items from a table, and each use spends the item and rolls against that
 * row's success chance. With a fire, it offers adding wood to extend FuegoTime and cooking raw
 * meat or unsafe water. Attempts and cooking fill bp's bps fields, hide this menu and activate bp,
 * while adding wood stays on this menu. Atras restores three other objects.
 */
using UnityEngine;

[System.Serializable]
public class menu_fuego : MonoBehaviour
{
	public GUISkin customGuiStyle = null;
	public GameObject v = null;
	public GameObject bp = null;
	public GameObject SonidoFuego = null;
	public GameObject Atras1 = null;
	public GameObject Atras2 = null;
	public GameObject Atras3 = null;
	public int Reset = 0;

	public virtual void OnGUI()
	{
		if (Reset == 1)
			Reset = 0;
		
		GUI.depth = 1;
		GUI.skin = customGuiStyle;
		GUI.skin.button.fontSize = (int)(FontScale(7));
		GUI.skin.label.fontSize = (int)(FontScale(7));		
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.button.alignment = TextAnchor.MiddleLeft;
		GUI.skin.label.normal.textColor = new Color32(255,200,0,255);

		int R = 0;
		// Each row holds item code, attempt time in hours, and success probability. Codes are
		// stored as floats, so they are cast back to int for itemInf and addItem.
		float[,] menu = new float[,] { {24, 0.25f, 0.95f}, {25, 0.25f, 0.9f}, {26, 1, 0.7f}, {27, 0.5f, 0.75f} };
		// Rows start 15 percent down and each takes 20 percent, so the four table rows end at 95
		// percent of height; these are locals and restart on every pass.
		int top = 15;
		int tam = 20;
		float rnd = 0;

		if (v.GetComponent<z>().Fuego == 0)
		{			
			GUI.Label (new Rect(PosX(5), PosY(0), PosX(90), PosY(10)), "ENCENDER FUEGO");
			GUI.skin.label.alignment = TextAnchor.UpperLeft;

			for (R = 0; R < menu.GetLength(0); R++)
			{
				// Only items with a positive count get a button; others are drawn grey as
				// unavailable labels but still take up their row.
				if (v.GetComponent<z>().getItem(menu[R,0])>0)
				{
					GUI.skin.label.normal.textColor = new Color32(255,200,0,255);
					if (GUI.Button (new Rect(PosX(30), PosY(top), PosX(55), PosY(tam)), "* Usar " + v.GetComponent<z>().itemInf((int)menu[R,0],"Nombre") + "\n(" + v.GetComponent<z>().getItem(menu[R,0]) + " disponibles) " + v.GetComponent<z>().TiempoHM(menu[R,1])))
					{
						v.GetComponent<z>().PlayClipAt (v.GetComponent<z>().sFosforos);
						bp.GetComponent<bps>().texto_progreso = "Intentando encender fuego...";
						bp.GetComponent<bps>().time = menu[R,1];
						bp.GetComponent<bps>().texto_time = v.GetComponent<z>().TiempoHM(menu[R,1]);
						// The item is spent before the roll, so a failed attempt still uses it up.
						v.GetComponent<z>().addItem((int)menu[R,0],-1);
						
						// Unity's float Random.Range includes both ends; success is a roll at most
						// the row's chance, e.g. item 26 with 0.7: a roll of 0.72 fails and 0.70
						// succeeds.
						rnd = Random.Range(0f,1f);
						
						if (rnd<=menu[R,2])
						{
							v.GetComponent<z>().Fuego = 1;
							// A new fire starts with FuegoTime 0.25, and each wood added later
							// raises it by 2.
							v.GetComponent<z>().FuegoTime = 0.25f;
							bp.GetComponent<bps>().texto_terminar = "Has encendido fuego.";
							SonidoFuego.SetActive(true);
						}
						else
							bp.GetComponent<bps>().texto_terminar = "No se pudo encender fuego.";

						bp.GetComponent<bps>().titulo = "CrearFuego";
						bp.GetComponent<bps>().texto_informar = "";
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
					GUI.skin.label.normal.textColor = new Color32(100,100,100,255);
					GUI.Label (new Rect(PosX(30), PosY(top), PosX(55), PosY(tam)), "* " + v.GetComponent<z>().itemInf((int)menu[R,0],"Nombre") + "\n(No disponible)");
				}
				top+= tam;
			}
		}
		else
		{
			GUI.skin.button.fontSize = (int)(FontScale(6));
			GUI.skin.label.fontSize = (int)(FontScale(6));

			// Each row pairs a boxed int item code with a label; the (int) casts below unbox
			// these, so the codes must stay int literals or the casts throw InvalidCastException.
			object[,] menu2 = new object[,] { {20, "AGREGAR MADERA AL FUEGO"}, {3, "COCINAR CARNE CRUDA"}, {0, "COCINAR AGUA NO POTABLE"} };

			// Header shows the remaining FuegoTime formatted through TiempoHM.
			GUI.Label (new Rect(PosX(5), PosY(0), PosX(90), PosY(10)), "FOGATA (Tiempo: " + v.GetComponent<z>().TiempoHM(v.GetComponent<z>().FuegoTime) + ")");
			GUI.skin.label.alignment = TextAnchor.UpperLeft;

			for (R = 0; R < menu2.GetLength(0); R++)
			{
				// Wood row: a click spends one wood and adds 2 to FuegoTime at once, with no
				// progress panel, so this menu stays open.
				if ((int)menu2[R,0] == 20)
				{
					if (v.GetComponent<z>().getItem(menu2[R,0])>0)
					{
						GUI.skin.label.normal.textColor = new Color32(255,200,0,255);
						if (GUI.Button (new Rect(PosX(30), PosY(top), PosX(55), PosY(tam)), "* " + menu2[R,1] + "\n(" + v.GetComponent<z>().getItem(menu2[R,0]) + " disponibles)"))
						{
							v.GetComponent<z>().PlayClipAt (v.GetComponent<z>().sMaderaCrack);
							v.GetComponent<z>().addItem((int)menu2[R,0],-1);
							v.GetComponent<z>().FuegoTime+= 2;
						}
					}
					else
					{
						GUI.skin.label.normal.textColor = new Color32(100,100,100,255);
						GUI.Label (new Rect(PosX(30), PosY(top), PosX(55), PosY(tam)), "* " + menu2[R,1] + "\n(No disponible)");
					}
				}
				else if ((int)menu2[R,0] == 3 || (int)menu2[R,0] == 0)
				{
					if (v.GetComponent<z>().getItem(menu2[R,0])>0)
					{
						GUI.skin.label.normal.textColor = new Color32(255,200,0,255);
						if (GUI.Button (new Rect(PosX(30), PosY(top), PosX(55), PosY(tam)), "* " + menu2[R,1] + "\n(" + v.GetComponent<z>().getItem(menu2[R,0]) + " disponibles)"))
						{
							v.GetComponent<z>().PlayClipAt (v.GetComponent<z>().sFuego);
							
							// Code 3 yields two of item 5 over 0.25; code 0 yields one of item 1
							// over 0.2; in both cases the input item is removed after this branch.
							if ((int)menu2[R,0] == 3)
							{
								v.GetComponent<z>().addItem(5,2);
								bp.GetComponent<bps>().texto_progreso = "Cocinando Carne...";
								bp.GetComponent<bps>().texto_terminar = "Has obtenido 2 RACIONES CARNE ASADA.\nSe ha agregado al inventario.";
								bp.GetComponent<bps>().time = 0.25f;
								bp.GetComponent<bps>().texto_time = v.GetComponent<z>().TiempoHM(0.25f);
							}
							else
							{
								v.GetComponent<z>().addItem(1,1);
								bp.GetComponent<bps>().texto_progreso = "Cocinando Agua...";
								bp.GetComponent<bps>().time = 0.2f;
								bp.GetComponent<bps>().texto_time = v.GetComponent<z>().TiempoHM(0.2f);
								bp.GetComponent<bps>().texto_terminar = "Has obtenido 1 BOTELLA DE AGUA POTABLE.\nSe ha agregado al inventario.";
							}
							v.GetComponent<z>().addItem((int)menu2[R,0],-1);
							
							// Same handoff as fire attempts: hide this menu, activate bp with
							// Reset 1, and store this object in Siguiente1.
							bp.GetComponent<bps>().titulo = "Cocinar";
							bp.GetComponent<bps>().texto_informar = "";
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
						GUI.skin.label.normal.textColor = new Color32(100,100,100,255);
						GUI.Label (new Rect(PosX(30), PosY(top), PosX(55), PosY(tam)), "* " + menu2[R,1] + "\n(No disponible)");
					}
				}
				// Advances once per table row, so placement follows table order.
				top+= tam;
			}
		}
		
		// Drawn after both modes, so the back button shows whether or not a fire is lit; it is 20
		// percent wide here, against 15 in the crafting menu.
		if (GUI.Button (new Rect(PosX(85), PosY(0), PosX(20), PosY(15)), "<< Atras"))
		{
			v.GetComponent<z>().PlayClipAt (v.GetComponent<z>().sAtras);
			this.gameObject.SetActive(false);
			Atras1.SetActive(true);
			Atras2.SetActive(true);
			Atras3.SetActive(true);
		}
	}

	/// <summary>
	/// Same percentage helpers as the other menus; PosX and PosY truncate through integer division.
	/// </summary>
	public virtual float FontScale(float Valor)
	{
		int height = Screen.height;
		float res = (height * Valor) / 100;
		return res;
	}
	
	public virtual int PosX(int Valor)
	{
		int width = Screen.width;
		int res = (width * Valor) / 100;
		return res;
	}
	
	public virtual int PosY(int Valor)
	{
		int height = Screen.height;
		int res = (height * Valor) / 100;
		return res;
	}
}
