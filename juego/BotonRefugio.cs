/*
 * Handles clicks on the shelter, sleep and fire buttons, chosen by titulo. Building a shelter and
 * sleeping change v's z component, fill bp's bps component with progress and result texts, hide
 * the Atras panels, reset and show Siguiente1, and hand Atras1–Atras3 to bp's bps. The fire button
 * only swaps the Atras panels for Siguiente1 and Siguiente2. Building sets Refugio to 1 and greys
 * this button, a state the travel branch of BotonPartida undoes.
 */
using UnityEngine;

[System.Serializable]
public class BotonRefugio : MonoBehaviour
{
	public GameObject v;
	public GameObject bp;
	public string titulo = "";
	public GameObject Atras1;
	public GameObject Atras2;
	public GameObject Atras3;
	
	public GameObject Siguiente1;
	public GameObject Siguiente2;
	
	public void OnMouseDown()
	{
		// A menu_pausa panel is reset and shown independently of titulo.
		if(Siguiente1.GetComponent(typeof(menu_pausa))!=null)
		{
			((Siguiente1.GetComponent(typeof(menu_pausa)))as menu_pausa).Reset = 1;
			Siguiente1.SetActive(true);
		}
		if(titulo == "Refugio")
		{
			// When Refugio is already 1 the click does nothing here, not even hiding the panels.
			if((v.GetComponent(typeof(z)) as z).Refugio == 0)
			{
				// Needs 5 of item 20 and 1 of item 21, the amounts on the label BotonPartida sets;
				// both are consumed along with 10 Stamina.
				if((v.GetComponent(typeof(z)) as z).getItem(20) >= 5 && (v.GetComponent(typeof(z)) as z).getItem(21) >= 1)
				{	
					(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sElaborar);			
					(bp.GetComponent(typeof(bps)) as bps).texto_progreso = "Construyendo refugio...";
					(bp.GetComponent(typeof(bps)) as bps).time = 1;					
					(bp.GetComponent(typeof(bps)) as bps).texto_time = "1 hora";
					(bp.GetComponent(typeof(bps)) as bps).texto_terminar = "Has construido el refugio. Esto ayudara mantener el calor corporal.";
					(bp.GetComponent(typeof(bps)) as bps).titulo = "Refugio";
					(bp.GetComponent(typeof(bps)) as bps).texto_informar = "";
					(v.GetComponent(typeof(z)) as z).Refugio = 1;
					
					(v.GetComponent(typeof(z)) as z).addItem(20,-5);
					(v.GetComponent(typeof(z)) as z).addItem(21,-1);
					(v.GetComponent(typeof(z)) as z).barraAdd("Stamina",-10);
					//Cambiar color normal
					(transform.GetComponent(typeof(GUITexture)) as GUITexture).color = new Color32(100,100,100,200);
					(transform.GetComponent(typeof(GUIText)) as GUIText).color = new Color32(200,200,200,200);
					(transform.GetComponent(typeof(GUIText)) as GUIText).text = "YA DISPONIBLE";
				}else
				{
					(bp.GetComponent(typeof(bps)) as bps).texto_informar = "No hay suficientes materiales.";
				}	
				// Panels switch on success and on failure, so "No hay suficientes materiales."
				// reaches the player too.
				Atras1.SetActive(false);
				Atras2.SetActive(false);
				Atras3.SetActive(false);
				(Siguiente1.GetComponent(typeof(bps)) as bps).Reset = 1;																
				Siguiente1.SetActive(true);				
				(bp.GetComponent(typeof(bps)) as bps).Siguiente1 = Atras1;
				(bp.GetComponent(typeof(bps)) as bps).Siguiente2 = Atras2;
				(bp.GetComponent(typeof(bps)) as bps).Siguiente3 = Atras3;
			}
		}
		// Sleeping has no requirement and always takes 3 hours.
		if(titulo == "Dormir")
		{				
			(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sElaborar);
			// Bonuses stack: fire adds 25 Calor on top of the shelter or no-shelter change, so
			// fire without shelter nets +5 Calor, +5 Stamina and -5 Agua.
			if((v.GetComponent(typeof(z)) as z).Fuego == 1)
				(v.GetComponent(typeof(z)) as z).barraAdd("Calor",25);	
			if((v.GetComponent(typeof(z)) as z).Refugio == 1)
			{
				(v.GetComponent(typeof(z)) as z).barraAdd("Calor",10);	
				(v.GetComponent(typeof(z)) as z).barraAdd("Stamina",20);
				(v.GetComponent(typeof(z)) as z).barraAdd("Agua",-2);
			}else
			{
				(v.GetComponent(typeof(z)) as z).barraAdd("Calor",-20);	
				(v.GetComponent(typeof(z)) as z).barraAdd("Stamina",5);
				(v.GetComponent(typeof(z)) as z).barraAdd("Agua",-5);
			}				
			(bp.GetComponent(typeof(bps)) as bps).texto_progreso = "Tomando un descanso...";
			(bp.GetComponent(typeof(bps)) as bps).time = 3;				
			(bp.GetComponent(typeof(bps)) as bps).texto_time = "3 horas";
			(bp.GetComponent(typeof(bps)) as bps).texto_terminar = "Has ganado algo de energia y resistencia fisica.";
			(bp.GetComponent(typeof(bps)) as bps).titulo = "Dormir";
			(bp.GetComponent(typeof(bps)) as bps).texto_informar = "";
			Atras1.SetActive(false);
			Atras2.SetActive(false);
			Atras3.SetActive(false);
			(Siguiente1.GetComponent(typeof(bps)) as bps).Reset = 1;	
			Siguiente1.SetActive(true);	
			(bp.GetComponent(typeof(bps)) as bps).Siguiente1 = Atras1;
			(bp.GetComponent(typeof(bps)) as bps).Siguiente2 = Atras2;
			(bp.GetComponent(typeof(bps)) as bps).Siguiente3 = Atras3;
		}
		// Unlike the other branches, Fuego sets no Reset flag and fills no bps texts.
		if(titulo == "Fuego")
		{
			(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sMenu01);
			Atras1.SetActive(false);
			Atras2.SetActive(false);
			Atras3.SetActive(false);
			
			Siguiente1.SetActive(true);
			Siguiente2.SetActive(true);
		}
	}
}
