/*
 * Handles a click on a game action button. It hides the three Atras panels and opens whichever
 * menu panel Siguiente1 carries. For the BuscarAgua, BuscarMadera, Pescar and Viajar titles it
 * checks requirements against v's z component, applies item and bar changes there, and fills bp's
 * bps component with progress, duration and result texts. When a requirement fails only
 * texto_informar is filled, and the same Siguiente1 panel still opens. Each of these action
 * branches ends by resetting and showing Siguiente1 and handing Atras1–Atras3 to bp's bps as its
 * Siguiente1–Siguiente3. Travelling also restores the shelter button's orange look, undoing the
 * grey state BotonRefugio gives it after building.
 */
using UnityEngine;

[System.Serializable]
public class BotonPartida : MonoBehaviour
{
	/// <summary>
	/// Object whose z component is read and changed by every action branch and whose clips are
	/// played.
	/// </summary>
	public GameObject v;
	/// <summary>
	/// Object whose bps component receives the action texts, the duration and the panels in
	/// Atras1–Atras3.
	/// </summary>
	public GameObject bp;
	/// <summary>
	/// Shelter button whose GUITexture and GUIText are recoloured and relabelled by the Viajar
	/// branch.
	/// </summary>
	public GameObject BotonRefugio;
	public GameObject SonidoFuego;
	/// <summary>
	/// Picks the action branch; the menu branches instead depend on which component Siguiente1
	/// carries.
	/// </summary>
	public string titulo = "";	
	/// <summary>
	/// These three panels are hidden on each click and later handed to bp's bps component.
	/// </summary>
	public GameObject Atras1;
	public GameObject Atras2;
	public GameObject Atras3;
	
	/// <summary>
	/// Siguiente1 is the panel opened; its components (menu_pausa, menu_refugio, bps and so on)
	/// decide which branches act on it, while Siguiente2 is shown alongside it only for some menus.
	/// </summary>
	public GameObject Siguiente1;
	public GameObject Siguiente2;
	

	
	/// <summary>
	/// Runs every check below in sequence, so a click can both match a titulo branch and open a
	/// menu if Siguiente1 carries the matching component.
	/// </summary>
	public void OnMouseDown()
	{
		// Scratch values for the random rolls and for the optional extra text appended to the
		// result message.
		float rnd = 0;
		float rndAgua = 0;
		int rnd2 = 0;
		int rnd4 = 0;
		string aleatorio="";	
		// Hidden before any branch runs, so they go hidden even when no branch matches.
		Atras1.SetActive(false);
		Atras2.SetActive(false);
		Atras3.SetActive(false);
		// Presence of a component is the test for which kind of panel Siguiente1 is; a menu_pausa
		// panel gets Reset set to 1 before being shown.
		if(Siguiente1.GetComponent(typeof(menu_pausa))!=null)
		{
			(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sMenu01);
			((Siguiente1.GetComponent(typeof(menu_pausa)))as menu_pausa).Reset = 1;
			Siguiente1.SetActive(true);
		}
		// Water search: stamina, then a lake or river, then rain, then a free item 15 are checked
		// in that order.
		if(titulo == "BuscarAgua")
		{
			// Below 5 stamina only the warning text is set and no item or bar changes.
			if((v.GetComponent(typeof(z)) as z).Bstamina >= 5)
			{
				// A lake or river (ambAgua) wins over rain, so with both present the faster 0.25
				// branch runs; its clip plays even if no item 15 is held.
				if((v.GetComponent(typeof(z)) as z).ambAgua == 1)
				{
					(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sAgua);
					// One item 15 is swapped for one item 0 at a cost of 5 Stamina; time 0.25
					// matches the "15 minutos" label.
					if((v.GetComponent(typeof(z)) as z).getItem(15) > 0)
					{					
						(bp.GetComponent(typeof(bps)) as bps).texto_progreso = "Llenando la Botella de Plastico con agua...";
						(bp.GetComponent(typeof(bps)) as bps).time = 0.25f;					
						(bp.GetComponent(typeof(bps)) as bps).texto_time = "15 minutos";
						(bp.GetComponent(typeof(bps)) as bps).texto_terminar = "Has llenado completamente la Botella con agua...";
						(bp.GetComponent(typeof(bps)) as bps).titulo = "BuscarAgua";
						(bp.GetComponent(typeof(bps)) as bps).texto_informar = "";				
						(v.GetComponent(typeof(z)) as z).addItem(0,1);
						(v.GetComponent(typeof(z)) as z).addItem(15,-1);
						(v.GetComponent(typeof(z)) as z).barraAdd("Stamina",-5);			
					}else{
						(bp.GetComponent(typeof(bps)) as bps).texto_informar = "No hay botellas disponibles.\nPara obtener agua debes vaciar alguna.";
					}		
				}else if((v.GetComponent(typeof(z)) as z).Lluvia == 1)
				{
					// Rain takes 1 hour and costs more (10 Stamina, 100 Energia, 10 Calor),
					// yielding item 1 instead of item 0.
					if((v.GetComponent(typeof(z)) as z).getItem(15) > 0)
					{					
						(bp.GetComponent(typeof(bps)) as bps).texto_progreso = "Llenando la Botella con agua de lluvia...";
						(bp.GetComponent(typeof(bps)) as bps).time = 1f;					
						(bp.GetComponent(typeof(bps)) as bps).texto_time = "1 hora";
						(bp.GetComponent(typeof(bps)) as bps).texto_terminar = "Has llenado la Botella con agua de lluvia...";
						(bp.GetComponent(typeof(bps)) as bps).titulo = "BuscarAgua";
						(bp.GetComponent(typeof(bps)) as bps).texto_informar = "";				
						(v.GetComponent(typeof(z)) as z).addItem(1,1);
						(v.GetComponent(typeof(z)) as z).addItem(15,-1);
						(v.GetComponent(typeof(z)) as z).barraAdd("Stamina",-10);		
						(v.GetComponent(typeof(z)) as z).barraAdd("Energia",-100);
						(v.GetComponent(typeof(z)) as z).barraAdd("Calor",-10);	
					}else{
						(bp.GetComponent(typeof(bps)) as bps).texto_informar = "No hay botellas disponibles.\nPara obtener agua debes vaciar alguna.";
					}	
				}else{
					(bp.GetComponent(typeof(bps)) as bps).texto_informar = "No hay un lago o rio en esta zona.";
				}			
			}else
			{
				(bp.GetComponent(typeof(bps)) as bps).texto_informar = "No hay suficiente Energía Fisica.\nrequieres minimo 5%.";
			}
			(Siguiente1.GetComponent(typeof(bps)) as bps).Reset = 1;	
			// Shown whether or not the action succeeded, so on failure the player reads the
			// texto_informar warning.
			Siguiente1.SetActive(true);	
			(bp.GetComponent(typeof(bps)) as bps).Siguiente1 = Atras1;
			(bp.GetComponent(typeof(bps)) as bps).Siguiente2 = Atras2;
			(bp.GetComponent(typeof(bps)) as bps).Siguiente3 = Atras3;
		}	
		// Wood search needs 10 stamina; it always succeeds and costs 100 Energia, 2 Agua, 5 Calor
		// and 10 Stamina.
		if(titulo == "BuscarMadera")
		{					
			if((v.GetComponent(typeof(z)) as z).Bstamina >= 10)
			{
				(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sCaminar);
				// Float bounds give a value from 0 to 1; the check below makes the bonus of 3 of
				// item 32 roughly a 15% chance.
				rnd = Random.Range(0,1f);	
				aleatorio = "";			
				if(rnd > 0 && rnd <= 0.15f)
				{
					// Leading newline puts the bonus on its own line after the main result text.
					aleatorio = "\ny 3 "+(v.GetComponent(typeof(z)) as z).itemInf(32,"Nombre");
					(v.GetComponent(typeof(z)) as z).addItem(32,3);
				}
				// The integer overload excludes the upper bound, so 1 to 3 of item 20 are added;
				// rnd2 = 2 yields "Has encontado 2 ramas de ...".
				rnd2 = Random.Range(1,4);						
				(v.GetComponent(typeof(z)) as z).addItem(20,rnd2);
				(v.GetComponent(typeof(z)) as z).barraAdd("Energia",-100);
				(v.GetComponent(typeof(z)) as z).barraAdd("Agua",-2);
				(v.GetComponent(typeof(z)) as z).barraAdd("Calor",-5);
				(v.GetComponent(typeof(z)) as z).barraAdd("Stamina",-10);
				(bp.GetComponent(typeof(bps)) as bps).texto_progreso = "Explorando la zona en busca de "+(v.GetComponent(typeof(z)) as z).itemInf(20,"Nombre")+"...";
				(bp.GetComponent(typeof(bps)) as bps).time = 1;					
				(bp.GetComponent(typeof(bps)) as bps).texto_time = "1 Hora";
				(bp.GetComponent(typeof(bps)) as bps).texto_terminar = "Has encontado "+rnd2+" ramas de "+(v.GetComponent(typeof(z)) as z).itemInf(20,"Nombre")+"..."+aleatorio;
				(bp.GetComponent(typeof(bps)) as bps).titulo = "BuscarMadera";
				(bp.GetComponent(typeof(bps)) as bps).texto_informar = "";
			}else
			{
				(bp.GetComponent(typeof(bps)) as bps).texto_informar = "No hay suficiente Energía Fisica.\nrequieres minimo 10%.";
			}
			(Siguiente1.GetComponent(typeof(bps)) as bps).Reset = 1;	
			Siguiente1.SetActive(true);	
			(bp.GetComponent(typeof(bps)) as bps).Siguiente1 = Atras1;
			(bp.GetComponent(typeof(bps)) as bps).Siguiente2 = Atras2;
			(bp.GetComponent(typeof(bps)) as bps).Siguiente3 = Atras3;
		}		
		// Fishing needs 15 stamina, a lake or river and at least one item 28, which is not
		// consumed.
		if(titulo == "Pescar")
		{
			if((v.GetComponent(typeof(z)) as z).Bstamina >= 15)
			{
				if((v.GetComponent(typeof(z)) as z).ambAgua == 1)
				{
					if((v.GetComponent(typeof(z)) as z).getItem(28)>0)
					{				
						(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sPescar);
						// Outcome bands: up to 0.1 gives item 12, above 0.1 to 0.3 gives item 11,
						// the rest fails; rnd = 0.25 adds one item 11. The bar costs below are
						// charged whatever the outcome.
						rnd = Random.Range(0,1f);	
						aleatorio = "";		
						if(rnd >= 0 && rnd <= 0.1f)
						{
							aleatorio ="Has pescando un "+(v.GetComponent(typeof(z)) as z).itemInf(12,"Nombre");
							(v.GetComponent(typeof(z)) as z).addItem(12,1);
						}else if(rnd > 0.1f && rnd <= 0.3f)
						{
							aleatorio ="Has pescando un "+(v.GetComponent(typeof(z)) as z).itemInf(11,"Nombre");
							(v.GetComponent(typeof(z)) as z).addItem(11,1);
						}else if(rnd > 0.3f && rnd <= 1f)						
							aleatorio ="La pesca no tuvo éxito.";					
						(v.GetComponent(typeof(z)) as z).barraAdd("Energia",-50);
						(v.GetComponent(typeof(z)) as z).barraAdd("Agua",-5);
						(v.GetComponent(typeof(z)) as z).barraAdd("Calor",-5);
						(v.GetComponent(typeof(z)) as z).barraAdd("Stamina",-5);
						(bp.GetComponent(typeof(bps)) as bps).texto_progreso = "Pescando con la caña y anzuelo...";
						(bp.GetComponent(typeof(bps)) as bps).time = 1;					
						(bp.GetComponent(typeof(bps)) as bps).texto_time = "1 Hora";
						(bp.GetComponent(typeof(bps)) as bps).texto_terminar = aleatorio;
						(bp.GetComponent(typeof(bps)) as bps).titulo = "Pescar";
						(bp.GetComponent(typeof(bps)) as bps).texto_informar = "";
					}else{
						(bp.GetComponent(typeof(bps)) as bps).texto_informar = "Necesito una caña de pesca.";								
					}
				}else
				{
					(bp.GetComponent(typeof(bps)) as bps).texto_informar = "No hay un lago o rio en esta zona.";
				}
			}else
			{
				(bp.GetComponent(typeof(bps)) as bps).texto_informar = "No hay suficiente Energía Fisica.\nrequieres minimo 15%.";
			}		
			(Siguiente1.GetComponent(typeof(bps)) as bps).Reset = 1;	
			Siguiente1.SetActive(true);	
			(bp.GetComponent(typeof(bps)) as bps).Siguiente1 = Atras1;
			(bp.GetComponent(typeof(bps)) as bps).Siguiente2 = Atras2;
			(bp.GetComponent(typeof(bps)) as bps).Siguiente3 = Atras3;
		}	
		// Menu panels get Reset set to 1 and are shown; for refugio, inventario, trampa and fuego
		// Siguiente2 is shown too, while pausa and elaborar show only Siguiente1.
		if(Siguiente1.GetComponent(typeof(menu_refugio))!=null)
		{
			(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sMenu01);
			((Siguiente1.GetComponent(typeof(menu_refugio)))as menu_refugio).Reset = 1;
			Siguiente1.SetActive(true);
			Siguiente2.SetActive(true);
		}
		if(Siguiente1.GetComponent(typeof(menu_inventario))!=null)
		{
			(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sMenu01);
			((Siguiente1.GetComponent(typeof(menu_inventario)))as menu_inventario).Reset = 1;
			Siguiente1.SetActive(true);
			Siguiente2.SetActive(true);
		}
		if(Siguiente1.GetComponent(typeof(menu_elaborar))!=null)
		{
			(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sMenu01);
			((Siguiente1.GetComponent(typeof(menu_elaborar)))as menu_elaborar).Reset = 1;
			Siguiente1.SetActive(true);		
		}
		if(Siguiente1.GetComponent(typeof(menu_trampa))!=null)
		{
			(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sMenu01);
			((Siguiente1.GetComponent(typeof(menu_trampa)))as menu_trampa).Reset = 1;
			Siguiente1.SetActive(true);
			Siguiente2.SetActive(true);
		}
		if(Siguiente1.GetComponent(typeof(menu_fuego))!=null)
		{
			(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sMenu01);
			((Siguiente1.GetComponent(typeof(menu_fuego)))as menu_fuego).Reset = 1;
			Siguiente1.SetActive(true);
			Siguiente2.SetActive(true);
		}
		
		
		if(titulo == "Viajar")
		{
			// Travel needs 30 stamina and an inventory total no greater than inventarioMax.
			if((v.GetComponent(typeof(z)) as z).Bstamina >= 30)
			{	
				if((v.GetComponent(typeof(z)) as z).inventarioTotal() <= (v.GetComponent(typeof(z)) as z).inventarioMax)	
				{
					(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sAmbiente);
					(v.GetComponent(typeof(z)) as z).PlayClipAt((v.GetComponent(typeof(z)) as z).sCaminar);
					// Integer bounds make rnd 2, 3 or 4 hours and rnd4 2 or 3; with rnd = 3 travel
					// costs 300 Energia, 15 Agua, 15 Calor, lowers Distancia by 3 and sets time 3
					// with the label "3 Horas".
					rnd = Random.Range(2,5);
					rndAgua = Random.Range(0,1f);
					rnd4 = Random.Range(2,4);
					// Always reports the rnd4 items found, which are added below as item 21.
					aleatorio = "Has llegado a otro lugar en el bosque.\nHas encontrado "+rnd4+" CUERDAS";		
					// Roughly a 20% chance that the new place has water, which the BuscarAgua and
					// Pescar branches require. The new place also starts bare: Refugio, the three
					// trap flags and their timers are zeroed, and the shelter button regains its
					// orange label asking for 5 Madera and 1 cuerda.
					if(rndAgua >= 0 && rndAgua <= 0.2f)
					{
						(v.GetComponent(typeof(z)) as z).ambAgua = 1;
					}else
					{
						(v.GetComponent(typeof(z)) as z).ambAgua = 0;						
					}
					(v.GetComponent(typeof(z)) as z).Refugio = 0;
					(BotonRefugio.GetComponent(typeof(GUITexture)) as GUITexture).color = new Color32(255,100,  0,255);
					(BotonRefugio.GetComponent(typeof(GUIText)) as GUIText).color = new Color32(255,200,  0,255);
					(BotonRefugio.GetComponent(typeof(GUIText)) as GUIText).text = "Refugio 1h - Requiere: 5 Madera, 1 cuerda";
					(v.GetComponent(typeof(z)) as z).TrampaLazo = 0;
					(v.GetComponent(typeof(z)) as z).TrampaLazoTime = 0;	
					(v.GetComponent(typeof(z)) as z).Trampa4 = 0;
					(v.GetComponent(typeof(z)) as z).Trampa4Time = 0;
					(v.GetComponent(typeof(z)) as z).TrampaPez = 0;
					(v.GetComponent(typeof(z)) as z).TrampaPezTime = 0;					
					
					(v.GetComponent(typeof(z)) as z).barraAdd("Energia",(int)(-(rnd*100)));	
					(v.GetComponent(typeof(z)) as z).barraAdd("Agua",(int)(-(rnd*5)));
					(v.GetComponent(typeof(z)) as z).barraAdd("Calor",(int)(-(rnd*5)));
					(v.GetComponent(typeof(z)) as z).barraAdd("Stamina",-30);
					(v.GetComponent(typeof(z)) as z).Distancia = (v.GetComponent(typeof(z)) as z).Distancia - (int)rnd;
					
					(v.GetComponent(typeof(z)) as z).addItem(21,rnd4);
				
					(bp.GetComponent(typeof(bps)) as bps).texto_progreso = "Viajando a otro lugar...";
					(bp.GetComponent(typeof(bps)) as bps).time = (int)rnd;					
					(bp.GetComponent(typeof(bps)) as bps).texto_time = (int)rnd + " Horas";
					(bp.GetComponent(typeof(bps)) as bps).texto_terminar = aleatorio;
					(bp.GetComponent(typeof(bps)) as bps).titulo = "Viajar";
					(bp.GetComponent(typeof(bps)) as bps).texto_informar = "";				
				}else
				{
					(bp.GetComponent(typeof(bps)) as bps).texto_informar = "Solo puedo llevar minimo 40 objeto en la mochilla,\n Si quiero viajar debo descartar algunos de mi inventario.";
				}				
			}else
			{
				(bp.GetComponent(typeof(bps)) as bps).texto_informar = "No hay suficiente Energía Fisica.\nrequieres minimo 30%.";
			}
			(Siguiente1.GetComponent(typeof(bps)) as bps).Reset = 1;	
			// Shown on success and on failure, as with the other actions.
			Siguiente1.SetActive(true);	
			(bp.GetComponent(typeof(bps)) as bps).Siguiente1 = Atras1;
			(bp.GetComponent(typeof(bps)) as bps).Siguiente2 = Atras2;
			(bp.GetComponent(typeof(bps)) as bps).Siguiente3 = Atras3;
		}
	}
}
