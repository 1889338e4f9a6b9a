using UnityEngine;

/// <summary>
/// Start menu. "Jugar" loads back the game that menu_pausa saved in PlayerPrefs, or starts a new
/// one with the catalogue's starting items, then shows the game's panels. "Creditos" opens the
/// credits screen.
/// </summary>
[System.Serializable]
public class menu_inicio : MonoBehaviour
{
	//Skin para la letra
	public GUISkin customGuiStyle ;
	
	//Objeto principal de control, en el se aloja el script "z"
	public GameObject v ;
	//Paneles del juego: acciones, barras y estadisticas
	public GameObject Siguiente1 ;
	public GameObject Siguiente2 ;
	public GameObject Siguiente3 ;
	public GameObject Creditos ;
	
	//Variable para resetear los valores usados en la pagina del menu
	public int Reset ;
	
	public void OnGUI()
	{
		if(Reset==1)Reset = 0;
		
		GUI.depth = 1 ;
		GUI.skin        = customGuiStyle;
		GUI.skin.button.fontSize = (int)FontScale(10);
		GUI.skin.label.fontSize = (int)FontScale(8);
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor = new Color32(255,200,0,255); 
		GUI.Label(new Rect(PosX(10),PosY(5),PosX(80),PosY(20)),"** INICIO **");
		
		if (GUI.Button (new Rect(PosX(30),PosY(35),PosX(40),PosY(15)), "Jugar" ))  {
			v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sMenu01);
			//Cargar los datos que guardo menu_pausa
			if(PlayerPrefs.HasKey("invTotal"))  {
				for(int i=0;i<PlayerPrefs.GetInt("invTotal");i++)
					v.GetComponent<z>().addItem(PlayerPrefs.GetInt("invCodigo"+i),PlayerPrefs.GetInt("invSize"+i));
				v.GetComponent<z>().Distancia = PlayerPrefs.GetInt("Distancia");
				v.GetComponent<z>().Tiempo = PlayerPrefs.GetFloat("Tiempo");
				v.GetComponent<z>().Refugio = PlayerPrefs.GetInt("Refugio");
				v.GetComponent<z>().ambAgua = PlayerPrefs.GetInt("ambAgua");
				v.GetComponent<z>().Benergia = PlayerPrefs.GetInt("Benergia");
				v.GetComponent<z>().Bagua = PlayerPrefs.GetInt("Bagua");
				v.GetComponent<z>().Bcalor = PlayerPrefs.GetInt("Bcalor");
				v.GetComponent<z>().Bstamina = PlayerPrefs.GetInt("Bstamina");
				v.GetComponent<z>().Lluvia = PlayerPrefs.GetInt("Lluvia");
				v.GetComponent<z>().LluviaTime = PlayerPrefs.GetFloat("LluviaTime");
				v.GetComponent<z>().Fuego = PlayerPrefs.GetInt("Fuego");
				v.GetComponent<z>().FuegoTime = PlayerPrefs.GetFloat("FuegoTime");
				v.GetComponent<z>().TrampaLazo = PlayerPrefs.GetInt("TrampaLazo");
				v.GetComponent<z>().TrampaLazoTime = (int)PlayerPrefs.GetFloat("TrampaLazoTime");
				v.GetComponent<z>().Trampa4 = PlayerPrefs.GetInt("Trampa4");
				v.GetComponent<z>().Trampa4Time = (int)PlayerPrefs.GetFloat("Trampa4Time");
				v.GetComponent<z>().TrampaPez = PlayerPrefs.GetInt("TrampaPez");
				v.GetComponent<z>().TrampaPezTime = (int)PlayerPrefs.GetFloat("TrampaPezTime");
			}
			else
				v.GetComponent<z>().itemsIniciales();
			this.gameObject.SetActive(false);
			Siguiente1.SetActive(true);
			Siguiente2.SetActive(true);
			Siguiente3.SetActive(true);
		}
		
		if (GUI.Button (new Rect(PosX(30),PosY(55),PosX(40),PosY(15)), "Creditos" ))  {
			v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sMenu01);
			this.gameObject.SetActive(false);
			Creditos.SetActive(true);
		}
	}
	
	//Función para rellenar las medidas de la letra
	public float FontScale(float Valor)  {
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
