/*
 * Draws a status overlay on each OnGUI pass from values read off v's z component: optional river
 * and rain notices, elapsed days and the distance figure.
 */
using UnityEngine;

[System.Serializable]
public class menu_estadisticas : MonoBehaviour
{
	public GUISkin customGuiStyle = null;
	public GameObject v = null;
	public int Reset = 0;

	public virtual void OnGUI()
	{
		// Reset is only cleared here, since this menu keeps no selection.
		if (Reset == 1)
			Reset = 0;
		
		GUI.depth = 1;
		GUI.skin = customGuiStyle;
		GUI.skin.label.fontSize = (int)(FontScale(5));		
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;

		if (v.GetComponent<z>().ambAgua == 1)
		{
			GUI.skin.label.normal.textColor = new Color32(150,150,250,255);
			GUI.Label (new Rect(PosX(1), PosY(55), PosX(30), PosY(10)), "Río Disponible");
		}
		
		if (v.GetComponent<z>().Lluvia == 1)
		{
			GUI.skin.label.normal.textColor = new Color32(150,150,250,255);
			GUI.Label (new Rect(PosX(1), PosY(65), PosX(30), PosY(10)), "Esta Lloviendo!");
		}

		GUI.skin.label.normal.textColor = new Color32(255,200,0,255);
		
		// Days are Tiempo divided by 24 and truncated; the plural starts at 48, so 47 shows 1 dia
		// and 48 shows 2 dias.
		if (v.GetComponent<z>().Tiempo>=48)
			GUI.Label (new Rect(PosX(1), PosY(75), PosX(30), PosY(10)), "Tiempo: " + (int)(v.GetComponent<z>().Tiempo/24f) + " dias");
		else
			GUI.Label (new Rect(PosX(1), PosY(75), PosX(30), PosY(10)), "Tiempo: " + (int)(v.GetComponent<z>().Tiempo/24f) + " dia");

		// Distancia is printed as given, without rounding or formatting.
		GUI.Label (new Rect(PosX(1), PosY(85), PosX(30), PosY(10)), v.GetComponent<z>().Distancia + " Km de la civilización");
	}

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
