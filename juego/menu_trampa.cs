/*
 * Draws a trap menu each frame with the immediate-mode GUI. Three buttons list trap codes 29, 30
 * and 31 with their inventory count and name, read from the z component on v, and a click stores
 * the choice in Cod. While Cod is set, a detail panel offers to install the trap (setting its flag
 * and a random timer on z and using up one item) or to remove a placed trap (returning the item).
 * Both actions fill in the bps component on bp, hide this menu and show bp. The back button hides
 * this menu and shows Atras1 to Atras3 again.
 */
using System;
using UnityEngine;
using Random=UnityEngine.Random;

[System.Serializable]
public class menu_trampa : MonoBehaviour
{
	//Skin para la letra
	public GUISkin customGuiStyle ;
	
	
	//Objeto principal de control, se requiere llenarlo, en el se aloja el script "z" y por ello obtenemos todas las variables y funciones necesarias
	public GameObject v ;
	/// <summary>
	/// Holds the bps progress screen, which is filled in and activated after an install or removal
	/// and handed this menu through Siguiente1.
	/// </summary>
	public GameObject bp ;
	
	//Objeto que controla los menus anteriores, usados para retroceso o para la opcion inicio
	public GameObject Atras1 ;
	public GameObject Atras2 ;
	public GameObject Atras3 ;
	
	//Variable para resetear los valores usados en la pagina del menu
	public int Reset ;
	
	private int pagn ;
	private int elaborar ;
	private int elaborar_si;
	/// <summary>
	/// Duration passed to bps.time; every trap button sets it to 1.00f.
	/// </summary>
	private float time;
	/// <summary>
	/// Text passed to bps.texto_time, set together with time when a trap is picked.
	/// </summary>
	private string elaborar_time ="";
	private string elaborar_texto ="";
	private string requiere_texto ="";
	private int requiere_cod1;
	private int requiere_cant1;
	private int requiere_cod2;
	private int requiere_cant2;
	/// <summary>
	/// Selected trap code; 0 means nothing is selected and the detail panel is not drawn.
	/// </summary>
	private int Cod;
	
	public void OnGUI()
	{
		
		// Reset works as a one-shot flag: when it is 1, the next OnGUI call clears the selection
		// and sets it back to 0, so the clearing runs once. time and elaborar_time keep their last
		// values.
		if(Reset==1)  {
			elaborar_si=0;
			
			Reset = 0;
			
			Cod=0;
			requiere_texto="";
		}
		GUI.depth = 1 ;
		GUI.skin        = customGuiStyle;
		// Sizes are a percentage of screen height, so with a 1080 px screen FontScale(6) gives
		// 64.8 and the cast makes the button font 64.
		GUI.skin.button.fontSize = (int)FontScale(6);
		GUI.skin.label.fontSize = (int)FontScale(5);
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.skin.button.alignment = TextAnchor.MiddleLeft;
		GUI.skin.label.normal.textColor = new Color32(255,200,0,255); 
		GUI.Label(new Rect(PosX(30),PosY(1),PosX(40),PosY(10)),"** PREPARAR TRAMPAS **");
		    
		GUI.skin.label.normal.textColor = new Color(255,200,0); 
		// The label reads as "* count - name", using getItem for how many of item 29 the player
		// holds.
		if (GUI.Button (new Rect(PosX(30),PosY(10),PosX(45),PosY(10)), "* "+v.GetComponent<z>().getItem(29)+" - "+v.GetComponent<z>().itemInf(29,"Nombre")))  {
			v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sMenu01);
			Cod=29;
			time=1.00f; 
			elaborar_time="Tiempo: 1 Hora";
		}
		
		GUI.skin.label.normal.textColor = new Color(255,200,0); 
		if (GUI.Button (new Rect(PosX(30),PosY(20),PosX(45),PosY(10)), "* "+v.GetComponent<z>().getItem(30)+" - "+v.GetComponent<z>().itemInf(30,"Nombre")))  {
			v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sMenu01);
			Cod=30;
			time=1.00f; 
			elaborar_time="Tiempo: 1 Hora";
		}
			
		GUI.skin.label.normal.textColor = new Color(255,200,0); 
		if (GUI.Button (new Rect(PosX(30),PosY(30),PosX(45),PosY(10)), "* "+v.GetComponent<z>().getItem(31)+" - "+v.GetComponent<z>().itemInf(31,"Nombre")))  {
			v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sMenu01);
			Cod=31;
			time=1.00f; 
			elaborar_time="Tiempo: 1 Hora";
		}
				
		// The detail panel and its install or removal button only appear once a trap button has
		// set Cod.
		if(Cod!=0)  {	
			GUI.skin.label.normal.textColor = new Color32(255,200,0,255); 
			GUI.skin.button.normal.textColor = new Color32(255,200,0,255); 
			GUI.skin.label.alignment = TextAnchor.UpperLeft;
			
			GUI.Label(new Rect(PosX(5),PosY(60),PosX(40),PosY(10)),v.GetComponent<z>().itemInf(Cod,"Nombre"));
			GUI.Label(new Rect(PosX(5),PosY(70),PosX(40),PosY(25)),v.GetComponent<z>().itemInf(Cod,"Desc"));
			// With at least one trap in inventory and none of its kind placed, installing is offered.
			// Otherwise the panel shows removal for a trap that is already placed, or "not available".
			int puesta = (Cod==29) ? v.GetComponent<z>().TrampaLazo : (Cod==30) ? v.GetComponent<z>().Trampa4 : v.GetComponent<z>().TrampaPez;
			if(v.GetComponent<z>().getItem(Cod)>0 && puesta==0)  {	
				if (GUI.Button (new Rect(PosX(50),PosY(60),PosX(40),PosY(10)), "<< INSTALAR >>" ))  {
					switch(Cod)  {
						// Random.Range with two ints excludes the upper bound, so the lasso timer
						// is 1 to 4, the code 30 timer 1 to 3 and the fish trap timer 1 to 2.
						case 29: v.GetComponent<z>().TrampaLazo=1;v.GetComponent<z>().TrampaLazoTime=Random.Range(1,5); break;
						case 30: v.GetComponent<z>().Trampa4=1;v.GetComponent<z>().Trampa4Time=Random.Range(1,4); break;
						case 31: v.GetComponent<z>().TrampaPez=1;v.GetComponent<z>().TrampaPezTime=Random.Range(1,3); break;
					}
					
					// Codes 29 and 30 always pass; code 31 passes only when ambAgua is 1.
					if((v.GetComponent<z>().ambAgua==1 && Cod==31) || Cod!=31)  {
						v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sElaborar);
						bp.GetComponent<bps>().texto_progreso="Instalando...";
						bp.GetComponent<bps>().time=time;
						bp.GetComponent<bps>().texto_time=elaborar_time;
						bp.GetComponent<bps>().texto_terminar="Se ha instalado 1 "+v.GetComponent<z>().itemInf(Cod,"Nombre");
						bp.GetComponent<bps>().titulo="Trampa";
						bp.GetComponent<bps>().texto_informar="";
						// One trap item is taken from the inventory only in this successful
						// branch.
						v.GetComponent<z>().addItem(Cod,-1);
					}
					else  {
						// In the failure branch the fish trap flag and timer set just above are
						// put back to 0 and no item is used up, so only the message reaches bp.
						bp.GetComponent<bps>().texto_informar="No hay un rio / lago disponible";
						v.GetComponent<z>().TrampaPez=0;
						v.GetComponent<z>().TrampaPezTime=0;
					}
					// Both branches end here. Reset is set to 1 after bp is activated, and
					// Siguiente2 and Siguiente3 are cleared so only this menu is handed over.
					this.gameObject.SetActive(false);
					bp.SetActive(true);
					bp.GetComponent<bps>().Reset=1;
					bp.GetComponent<bps>().Siguiente1 = this.gameObject;
					bp.GetComponent<bps>().Siguiente2 = null;
					bp.GetComponent<bps>().Siguiente3 = null;
				}
			}
			else  {
				// Reached when no trap of this kind is held or one is already placed. A flag of 0
				// here can only mean none are held, so "NO DISPONIBLE" is shown. Otherwise removal
				// is offered.
				switch(Cod)  {
						case 29: 
							if(v.GetComponent<z>().TrampaLazo==0)  {
								GUI.skin.label.normal.textColor = Color.red;
								GUI.Label(new Rect(PosX(50),PosY(60),PosX(40),PosY(10)),"** NO DISPONIBLE **");
							}
							else 
								if (GUI.Button (new Rect(PosX(50),PosY(60),PosX(40),PosY(10)), "<< ..DESINSTALAR.. >>" ))  {
									v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sElaborar);
									// Removal returns one item and clears the trap flag and timer.
									// The inner switch repeats Cod, so only the case matching the
									// outer one runs.
									v.GetComponent<z>().addItem(Cod,1);
									switch(Cod)  {
										case 29: v.GetComponent<z>().TrampaLazo=0;v.GetComponent<z>().TrampaLazoTime=0; break;
										case 30: v.GetComponent<z>().Trampa4=0;v.GetComponent<z>().Trampa4Time=0; break;
										case 31: v.GetComponent<z>().TrampaPez=0;v.GetComponent<z>().TrampaPezTime=0; break;
									}
									bp.GetComponent<bps>().texto_progreso="Desintalando trampa...";
									// Removal reuses the duration and time text stored when the
									// trap was picked.
									bp.GetComponent<bps>().time=time;
									bp.GetComponent<bps>().texto_time=elaborar_time;
									bp.GetComponent<bps>().texto_terminar="Se ha agregado al inventario 1 "+v.GetComponent<z>().itemInf(Cod,"Nombre");
									bp.GetComponent<bps>().titulo="Trampa";
									bp.GetComponent<bps>().texto_informar="";
									this.gameObject.SetActive(false);
									bp.SetActive(true);
									bp.GetComponent<bps>().Reset=1;
									bp.GetComponent<bps>().Siguiente1 = this.gameObject;
									bp.GetComponent<bps>().Siguiente2 = null;
									bp.GetComponent<bps>().Siguiente3 = null;
								}
							break;
						case 30: 
							if(v.GetComponent<z>().Trampa4==0)  {
								GUI.skin.label.normal.textColor = Color.red;
								GUI.Label(new Rect(PosX(50),PosY(60),PosX(40),PosY(10)),"** NO DISPONIBLE **");
							}
							else 
								if (GUI.Button (new Rect(PosX(50),PosY(60),PosX(40),PosY(10)), "<< ..DESINSTALAR.. >>" ))  {
									v.GetComponent<z>().addItem(Cod,1);
									switch(Cod)  {
										case 29: v.GetComponent<z>().TrampaLazo=0;v.GetComponent<z>().TrampaLazoTime=0; break;
										case 30: v.GetComponent<z>().Trampa4=0;v.GetComponent<z>().Trampa4Time=0; break;
										case 31: v.GetComponent<z>().TrampaPez=0;v.GetComponent<z>().TrampaPezTime=0; break;
									}
									bp.GetComponent<bps>().texto_progreso="Desintalando trampa...";
									bp.GetComponent<bps>().time=time;
									bp.GetComponent<bps>().texto_time=elaborar_time;
									bp.GetComponent<bps>().texto_terminar="Se ha agregado al inventario 1 "+v.GetComponent<z>().itemInf(Cod,"Nombre");
									bp.GetComponent<bps>().titulo="Trampa";
									bp.GetComponent<bps>().texto_informar="";
									this.gameObject.SetActive(false);
									bp.SetActive(true);
									bp.GetComponent<bps>().Reset=1;
									bp.GetComponent<bps>().Siguiente1 = this.gameObject;
									bp.GetComponent<bps>().Siguiente2 = null;
									bp.GetComponent<bps>().Siguiente3 = null;
								}
							break;
						case 31: 
							if(v.GetComponent<z>().TrampaPez==0)  {
								GUI.skin.label.normal.textColor = Color.red;
								GUI.Label(new Rect(PosX(50),PosY(60),PosX(40),PosY(10)),"** NO DISPONIBLE **");
							}
							else 
								if (GUI.Button (new Rect(PosX(50),PosY(60),PosX(40),PosY(10)), "<< ..DESINSTALAR.. >>" ))  {
									v.GetComponent<z>().addItem(Cod,1);
									switch(Cod)  {
										case 29: v.GetComponent<z>().TrampaLazo=0;v.GetComponent<z>().TrampaLazoTime=0; break;
										case 30: v.GetComponent<z>().Trampa4=0;v.GetComponent<z>().Trampa4Time=0; break;
										case 31: v.GetComponent<z>().TrampaPez=0;v.GetComponent<z>().TrampaPezTime=0; break;
									}
									bp.GetComponent<bps>().texto_progreso="Desintalando trampa...";
									bp.GetComponent<bps>().time=time;
									bp.GetComponent<bps>().texto_time=elaborar_time;
									bp.GetComponent<bps>().texto_terminar="Se ha agregado al inventario 1 "+v.GetComponent<z>().itemInf(Cod,"Nombre");
									bp.GetComponent<bps>().titulo="Trampa";
									bp.GetComponent<bps>().texto_informar="";
									this.gameObject.SetActive(false);
									bp.SetActive(true);
									bp.GetComponent<bps>().Reset=1;
									bp.GetComponent<bps>().Siguiente1 = this.gameObject;
									bp.GetComponent<bps>().Siguiente2 = null;
									bp.GetComponent<bps>().Siguiente3 = null;
								}
							break;
				}
			}
		}
			
		//Quitar el menu
		if (GUI.Button (new Rect(PosX(85),PosY(0),PosX(15),PosY(15)), "<< Atras" ))  {
			// Leaving keeps Cod, so the last selection is still shown if the menu is reopened
			// without a Reset.
			v.GetComponent<z>().PlayClipAt(v.GetComponent<z>().sAtras);
			this.gameObject.SetActive(false);
			Atras1.SetActive( true) ;
			Atras2.SetActive( true) ;
			Atras3.SetActive( true) ;
		}
		
	}			
			
	//Función para rellenar las medidas de la letra
	public float FontScale(float Valor)  {
		// Float arithmetic keeps fractions: a 720 px height gives FontScale(5) = 36.
		return Screen.height * Valor / 100 ;
	}
	
	//Función para rellenar las medidas del horizontal
	public int PosX(int Valor)  {
		// Integer division truncates: a width of 1366 gives PosX(45) = 61470 / 100 = 614.
		return Screen.width * Valor / 100 ;
	}
	
	//Función para rellenar las medidas del vertical
	public int PosY(int Valor)  {
		// Same truncation vertically: a height of 768 gives PosY(15) = 11520 / 100 = 115.
		return Screen.height * Valor / 100 ;
	}
	
}
