using UnityEngine;

/// <summary>
/// Inventory screen: the items held, with count and name. The chosen one shows its name and
/// description, and can be discarded one by one; a bottle of water can be emptied into item 15.
/// Clean water is drunk, roast meat eaten, and a catch cleaned into raw meat.
/// </summary>
[System.Serializable]
public class menu_inventario : MonoBehaviour
{
	//Skin para la letra
	public GUISkin customGuiStyle ;
	
	//Objeto principal de control, en el se aloja el script "z" y su Inventario
	public GameObject v ;
	
	//Objeto que controla los menus anteriores, usados para retroceso
	public GameObject Atras1 ;
	public GameObject Atras2 ;
	public GameObject Atras3 ;
	
	//Variable para resetear los valores usados en la pagina del menu
	public int Reset ;
	
	//Codigo elegido, -1 ninguno: el 0 es el agua no potable
	private int Cod = -1;
	
	public void OnGUI()
	{
		if(Reset==1)  {
			Reset = 0;
			Cod=-1;
		}
		GUI.depth = 1 ;
		GUI.skin        = customGuiStyle;
		GUI.skin.button.fontSize = (int)FontScale(5);
		GUI.skin.label.fontSize = (int)FontScale(5);
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.skin.button.alignment = TextAnchor.MiddleLeft;
		GUI.skin.label.normal.textColor = new Color32(255,200,0,255); 
		GUI.Label(new Rect(PosX(30),PosY(1),PosX(40),PosY(10)),"** INVENTARIO **");
		
		// Cinco objetos por columna, con su cantidad y nombre
		Transform Inventario = v.GetComponent<z>().Inventario.transform;
		for(int i=0;i<Inventario.childCount;i++)  {
			item objeto = Inventario.GetChild(i).gameObject.GetComponent<item>();
			if (GUI.Button (new Rect(PosX(5+20*(i/5)),PosY(10+9*(i%5)),PosX(20),PosY(9)), "* "+objeto.Size+" - "+objeto.Nombre))  {
				v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sMenu01);
				Cod=objeto.Codigo;
			}
		}
		
		if(Cod!=-1)  {
			GUI.skin.label.alignment = TextAnchor.UpperLeft;
			GUI.Label(new Rect(PosX(5),PosY(60),PosX(40),PosY(10)),v.GetComponent<z>().itemInf(Cod,"Nombre"));
			GUI.Label(new Rect(PosX(5),PosY(70),PosX(40),PosY(25)),v.GetComponent<z>().itemInf(Cod,"Desc"));
			if (GUI.Button (new Rect(PosX(50),PosY(60),PosX(40),PosY(10)), "<< Descartar >>" ))  {
				v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sAtras);
				v.GetComponent<z>().addItem(Cod,-1);
			}
			// Una botella con agua se vacia y queda la botella vacia
			else if((Cod==0 || Cod==1) && GUI.Button (new Rect(PosX(50),PosY(75),PosX(40),PosY(10)), "<< Vaciar >>" ))  {
				v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sAgua);
				v.GetComponent<z>().addItem(15,1);
				v.GetComponent<z>().addItem(Cod,-1);
			}
			// Usos: codigos desde y hasta, boton, sonido, barra que sube, cuanto, objeto que queda (-1 ninguno)
			object[,] usos = new object[,] { {1, 1, "<< Beber >>", v.GetComponent<z>().sAgua, "Agua", 25, 15}, {5, 5, "<< Comer >>", v.GetComponent<z>().sMenu01, "Energia", 400, -1},
				{9, 12, "<< Limpiar >>", v.GetComponent<z>().sElaborar, "", 0, 3} };
			for(int i=0;i<usos.GetLength(0);i++)  {
				if(Cod>=(int)usos[i,0] && Cod<=(int)usos[i,1] && v.GetComponent<z>().getItem(Cod)>0 && GUI.Button (new Rect(PosX(50),PosY(88),PosX(40),PosY(10)), (string)usos[i,2] ))  {
					v.GetComponent<z>().PlayClipAt((AudioClip)usos[i,3]);
					v.GetComponent<z>().barraAdd((string)usos[i,4],(int)usos[i,5]);
					if((int)usos[i,6]!=-1) v.GetComponent<z>().addItem((int)usos[i,6],1);
					v.GetComponent<z>().addItem(Cod,-1);
				}
			}
			if(v.GetComponent<z>().getItem(Cod)==0) Cod=-1;
		}
		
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
