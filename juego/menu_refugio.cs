using System;
using UnityEngine;
using Random=UnityEngine.Random;

/// <summary>
/// Camp screen. It sizes its icon children to the screen and offers a back button.
/// </summary>
[System.Serializable]
public class menu_refugio : MonoBehaviour
{
	//Skin para la letra
	public GUISkin customGuiStyle ;
	
	
	//Objeto principal de control, se requiere llenarlo, en el se aloja el script "z" y por ello obtenemos todas las variables y funciones necesarias
	public GameObject v ;
	public GameObject bp ;
	public GameObject ORefugio ;
	public GameObject ODormir;
	public GameObject OFuego;
	
	//Objeto que controla los menus anteriores, usados para retroceso o para la opcion inicio
	public GameObject Atras1 ;
	public GameObject Atras2 ;
	public GameObject Atras3 ;
	
	//Variable para resetear los valores usados en la pagina del menu
	public int Reset ;
	
	private int pagn ;
	private int elaborar ;
	private int elaborar_si;
	private float time;
	private string elaborar_time ="";
	private string elaborar_texto ="";
	private string requiere_texto ="";
	private int requiere_cod1;
	private int requiere_cant1;
	private int requiere_cod2;
	private int requiere_cant2;
	private int Cod;
	
	public void OnGUI()
	{
		float yfactor = 5.5f ;
		// Reset is set to 1 from outside when the screen is opened. Layout is recomputed only
		// then, so resizing the window while the screen is open keeps the old sizes.
		if(Reset==1)  {
			elaborar_si=0;
			
			Reset = 0;
			
			Cod=0;
			requiere_texto="";
			
			// The last child is skipped. Every other child needs both a GUITexture and a GUIText,
			// otherwise GetComponent returns null and this throws.
			for(int i=0;i< this.gameObject.transform.childCount - 1;i++)  {
				
				int width = PosX(11);
				// pixelInset is a struct. It has to be copied, changed and assigned back, because
				// editing the returned copy would have no effect.
				Rect inset = this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUITexture>().pixelInset;
				inset.width = width;
				this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUITexture>().pixelInset = inset;
				
				// Altura del veinte por ciento del objeto
				int height = PosY(20);
				inset = this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUITexture>().pixelInset;
				inset.height = height;
				this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUITexture>().pixelInset = inset;
				
				// Posicionamos el objeto horizontalmente
				int LocalX = -PosX((int)yfactor);
				inset = this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUITexture>().pixelInset;
				inset.x = LocalX;
				this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUITexture>().pixelInset = inset;
				
				// Posicionamos el objeto verticalmente
				int LocalY = -PosY(10);
				inset = this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUITexture>().pixelInset;
				inset.y = LocalY;
				this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUITexture>().pixelInset = inset;
				
				this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUIText>().fontSize = (int)FontScale(5);
				
				// Posicionamos el objeto horizontalmente
				int LocalX2 = 0;
				Vector2 offset = this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUIText>().pixelOffset;
				offset.x = LocalX2;
				this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUIText>().pixelOffset = offset;
				
				// Posicionamos el objeto verticalmente
				int LocalY2 = -PosY(14);
				offset = this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUIText>().pixelOffset;
				offset.y = LocalY2;
				this.gameObject.transform.GetChild(i).gameObject.GetComponent<GUIText>().pixelOffset = offset;
				
			}
		}
		GUI.depth = 1 ;
		GUI.skin        = customGuiStyle;
		GUI.skin.button.fontSize = (int)FontScale(6);
		GUI.skin.label.fontSize = (int)FontScale(5);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.button.alignment = TextAnchor.MiddleLeft;
		GUI.skin.label.normal.textColor = new Color32(255,200,0,255); 
		GUI.Label(new Rect(PosX(25),PosY(0),PosX(50),PosY(10)),"** Campamento **");
			
		//Quitar el menu
		if (GUI.Button (new Rect(PosX(85),PosY(0),PosX(15),PosY(15)), "<< Atras" ))  {
			v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sAtras);
			this.gameObject.SetActive(false);
			Atras1.SetActive( true) ;
			Atras2.SetActive( true) ;
			Atras3.SetActive( true) ;
		}
		
	}			
			
	//Función para rellenar las medidas de la letra
	public float FontScale(float Valor)  {
		// This is float division because Valor is float. For example, 5 at 720 px gives 36.
		return Screen.height * Valor / 100 ;
	}
	
	//Función para rellenar las medidas del horizontal
	public int PosX(int Valor)  {
		return Screen.width * Valor / 100 ;
	}
	
	//Función para rellenar las medidas del vertical
	public int PosY(int Valor)  {
		return Screen.height * Valor / 100 ;
	}
	
}
