using System;
using UnityEngine;
using Random=UnityEngine.Random;

/// <summary>
/// Pause screen asking whether to quit to the start menu. "Yes" saves state to PlayerPrefs, empties
/// the inventory and hands over to Siguiente1. "No" reactivates the three previous menus.
/// </summary>
[System.Serializable]
public class menu_pausa : MonoBehaviour
{
	//Skin para la letra
	public GUISkin customGuiStyle ;
	
	//Objeto principal de control, se requiere llenarlo, en el se aloja el script "z" y por ello obtenemos todas las variables y funciones necesarias
	public GameObject v ;
	//Objeto que controla los menus anteriores, usados para retroceso o para la opcion inicio
	public GameObject Atras1 ;
	public GameObject Atras2 ;
	public GameObject Atras3 ;
	public GameObject Siguiente1 ;
	public GameObject Inventario;
	//Variable para resetear los valores usados en la pagina del menu
	public int Reset ;
	
	private int contador;
	
	public void OnGUI()
	{
		if(Reset==1)Reset = 0;
		
		GUI.depth = 1 ;
		GUI.skin        = customGuiStyle;
		GUI.skin.button.fontSize = (int)FontScale(12);
		GUI.skin.label.fontSize = (int)FontScale(9);
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		
		int yy=15;
		int ant=15;
		ant+=yy;
		GUI.Label(new Rect(PosX(25),PosY(ant),PosX(50),PosY(15)),"¿Salir al Menu Inicio?");
		
		ant=ant+yy;
		if (GUI.Button (new Rect(PosX(25),PosY(ant),PosX(50),PosY(15)), "<< Si >>" ))  {
			v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sMenu01);
			//Guardar datos
			for(int i=0;i<Inventario.transform.childCount;i++) {
				PlayerPrefs.SetInt("invSize"+i,Inventario.transform.GetChild(i).gameObject.GetComponent<item>().Size);
				PlayerPrefs.SetInt("invCodigo"+i,Inventario.transform.GetChild(i).gameObject.GetComponent<item>().Codigo);
			}
			
			// The count is what lets a loader know how many indexed keys to read. Slots above it
			// from a larger earlier save are not deleted.
			PlayerPrefs.SetInt("invTotal",Inventario.transform.childCount);
			PlayerPrefs.SetInt("Distancia",v.GetComponent<z>().Distancia);
			PlayerPrefs.SetInt("Tiempo",(int)v.GetComponent<z>().Tiempo);
			PlayerPrefs.SetInt("Refugio",v.GetComponent<z>().Refugio);
			PlayerPrefs.SetInt("ambAgua",v.GetComponent<z>().ambAgua);
			PlayerPrefs.SetInt("ambAgua",v.GetComponent<z>().ambAgua);
			PlayerPrefs.SetInt("Benergia",v.GetComponent<z>().Benergia);
			PlayerPrefs.SetInt("Bagua",v.GetComponent<z>().Bagua);
			PlayerPrefs.SetInt("Bcalor",v.GetComponent<z>().Bcalor);
			PlayerPrefs.SetInt("Bstamina",v.GetComponent<z>().Bstamina);
			
			PlayerPrefs.SetInt("Distancia",v.GetComponent<z>().Distancia);
			// Tiempo was already stored as an int above. SetFloat under the same key replaces it,
			// so the stored type ends up float.
			PlayerPrefs.SetFloat("Tiempo",v.GetComponent<z>().Tiempo);
			PlayerPrefs.SetInt("ambAgua",v.GetComponent<z>().ambAgua);
			PlayerPrefs.SetInt("Refugio",v.GetComponent<z>().Refugio);
			
			PlayerPrefs.SetInt("Lluvia",v.GetComponent<z>().Lluvia);
			PlayerPrefs.SetFloat("LluviaTime",v.GetComponent<z>().LluviaTime);
			PlayerPrefs.SetInt("Fuego",v.GetComponent<z>().Fuego);
			PlayerPrefs.SetFloat("FuegoTime",v.GetComponent<z>().FuegoTime);
			PlayerPrefs.SetInt("TrampaLazo",v.GetComponent<z>().TrampaLazo);
			PlayerPrefs.SetFloat("TrampaLazoTime",v.GetComponent<z>().TrampaLazoTime);
			PlayerPrefs.SetInt("Trampa4",v.GetComponent<z>().Trampa4);
			PlayerPrefs.SetFloat("Trampa4Time",v.GetComponent<z>().Trampa4Time);
			PlayerPrefs.SetInt("TrampaPez",v.GetComponent<z>().TrampaPez);
			PlayerPrefs.SetFloat("TrampaPezTime",v.GetComponent<z>().TrampaPezTime);
			// Items are destroyed only after their values have been written to PlayerPrefs.
			// Destroy takes effect at the end of the frame, so the children are still there during
			// this loop.
			foreach(Transform sonItem in Inventario.transform)
				UnityEngine.Object.Destroy(sonItem.gameObject);
			this.gameObject.SetActive(false);
			Siguiente1.SetActive(true);
		}
		
		ant=ant+yy;
		if (GUI.Button (new Rect(PosX(25),PosY(ant),PosX(50),PosY(15)), "<< No >>" ))  {
			v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sMenu01);
			this.gameObject.SetActive(false);
			Atras1.SetActive( true) ;
			Atras2.SetActive( true) ;
			Atras3.SetActive( true) ;	
		}
			
	}			
			
	//Función para rellenar las medidas de la letra
	public float FontScale(float Valor)  {
		// Returns Valor percent of the screen height. For example, 12 at 1080 px gives 129.6,
		// which the caller truncates to 129.
		return Screen.height * Valor / 100 ;
	}
	
	//Función para rellenar las medidas del horizontal
	public int PosX(int Valor)  {
		// Integer percentage of the screen width, rounded down. For example, 25 at 1366 px gives
		// 341.
		return Screen.width * Valor / 100 ;
	}
	
	//Función para rellenar las medidas del vertical
	public int PosY(int Valor)  {
		return Screen.height * Valor / 100 ;
	}
}
