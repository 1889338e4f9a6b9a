/*
 * Runs a timed progress screen for one action, then charges the action's time to the shared game
 * state. Update widens a bar by 2 pixels for each 0.015 s of game time until it passes 250 and
 * marks the action finished. OnGUI draws the progress, completion or message text and shows a
 * Continue button once the action is finished or a message is pending. Pressing it subtracts
 * `time` from the trap, rain and fire timers on the z component of `v` and adds it to z.Tiempo. It
 * then checks for death or arrival, and either shows a message or hides this object and activates
 * up to three follow-up objects. Setting Reset to 1 restarts the screen on the next OnGUI.
 */
using System;
using UnityEngine;

[Serializable]
public class bps : MonoBehaviour
{
    public GameObject Inicio;
    private int cant = 0;
    /// <summary>
    /// Set to 1 when a Continue press raises its own message, which keeps the screen open. While it
    /// is 0, a message shown here came from elsewhere.
    /// </summary>
    public int abrir = 0;
    /// <summary>
    /// Current bar width in pixels. Update advances it and sets it back to 0 once the bar
    /// completes.
    /// </summary>
    private int bar = 0;
    public string titulo = string.Empty;
    public string texto_terminar = string.Empty;
    public string texto_progreso = string.Empty;
    public string texto_time = string.Empty;
    public string texto_informar = string.Empty;
    public GameObject Siguiente1;
    public GameObject Siguiente2;
    public GameObject Siguiente3;
    public GameObject barraNombre;
    public GameObject barraColor;
    /// <summary>
    /// 0 while the bar fills and 1 once it passes 250. Only Reset clears it.
    /// </summary>
    private int terminar = 0;
    /// <summary>
    /// Fixed-step clock for the bar, in game seconds. Each rateTime step of elapsed time adds 2
    /// pixels.
    /// </summary>
    private float nextTime = 0f;
    private float rateTime = 0.015f;
    /// <summary>
    /// Writing 1 clears all progress and message flags at the start of the next OnGUI.
    /// </summary>
    public int Reset = 0;
    /// <summary>
    /// Becomes 1 when a death or arrival message is shown. The next Continue press then reloads
    /// scene 0.
    /// </summary>
    public int Fin = 0;
    public GameObject v;
    public GUISkin customGuiStyle;
    public GameObject SonidoFuego;
    public GameObject SonidoLluvia;
    /// <summary>
    /// Cost of the action, added to z.Tiempo; Tiempo / 24 is shown as days. It is set to 0 here
    /// after being applied, and never to anything else.
    /// </summary>
    public float time = 0f;

    public virtual void OnGUI()
    {
        // Handled before drawing so that this frame already shows the restarted state.
        if (Reset == 1)
        {
            Reset = 0;
            bar = 0;
            terminar = 0;
            Fin = 0;
            abrir = 0;
        }
        GUI.depth = 1;
        GUI.skin = customGuiStyle;
        // Font sizes are percentages of screen height. For example, 8 on a 600-pixel screen gives
        // 48.
        GUI.skin.button.fontSize = (int)FontScale(8f);
        GUI.skin.button.alignment = TextAnchor.MiddleCenter;
        GUI.skin.label.fontSize = (int)FontScale(7f);
        GUI.skin.label.alignment = TextAnchor.LowerCenter;
        GUI.skin.label.normal.textColor = new Color32(255, 200, 0, 255);
        int y0 = 10;
        int pasar = 0;
        float Aleatorio = 0f;
        // Three views: progress while filling, completion when terminar is 1, and any pending
        // message, which takes priority over both.
        if ((texto_informar == string.Empty))
        {
            if ((terminar == 0))
            {
                GUI.Label(new Rect(PosX(5), PosY(y0), PosX(90), PosY(45)), texto_progreso);
                ((GUIText)barraNombre.GetComponent(typeof(GUIText))).text = texto_time;
            }
            else
            {
                GUI.Label(new Rect(PosX(5), PosY(y0), PosX(90), PosY(45)), texto_terminar);
                ((GUIText)barraNombre.GetComponent(typeof(GUIText))).text = "Completado!";
                pasar = 1;
            }
        }
        else
        {
            // The message view empties the bar and shows "..." in place of the time text.
            GUI.Label(new Rect(PosX(5), PosY(y0), PosX(90), PosY(40)), texto_informar);
            Rect cambio = ((GUITexture)barraColor.GetComponent(typeof(GUITexture))).pixelInset;
            cambio.width = 0;
            ((GUITexture)barraColor.GetComponent(typeof(GUITexture))).pixelInset = cambio;
            ((GUIText)barraNombre.GetComponent(typeof(GUIText))).text = "...";
            pasar = 1;
            // A message that was not raised by a Continue press charges no time, so the next press
            // adds nothing.
            if ((abrir == 0))
            {
                time = 0;
            }
        }
        if (pasar == 1)
        {
            // The click is handled inside OnGUI, so all game-state changes happen in the GUI pass.
            if (GUI.Button(new Rect(PosX(25), PosY(75), PosX(50), PosY(15)), "<< Continuar >>"))
            {
                ((z)v.GetComponent(typeof(z))).PlayClipAt(((z)v.GetComponent(typeof(z))).sMenu01);
                // Fin as it stood before this press, so a death on this same press does not reload.
                int finPrevio = Fin;
                // Trap timers do not advance during an action titled "Trampa".
                if ((titulo != "Trampa"))
                {
                    // One roll decides the catch of whichever trap is checked.
                    Aleatorio = UnityEngine.Random.Range(0f, 1f);
                    // Any earlier message is cleared first. A catch on this press sets its own,
                    // and with none the screen may close below.
                    texto_informar = string.Empty;
                    abrir = 0;
                    // Only the first active trap, in the order Lazo, Trampa4, Pez, is advanced on
                    // a press, and the others keep their timers. Time is truncated to int: a timer
                    // of 5 minus 2.5 becomes 2.
                    if ((((z)v.GetComponent(typeof(z))).TrampaLazo == 1))
                    {
                        ((z)v.GetComponent(typeof(z))).TrampaLazoTime = (int)(((z)v.GetComponent(typeof(z))).TrampaLazoTime - time);
                        if ((((z)v.GetComponent(typeof(z))).TrampaLazoTime <= 0))
                        {
                            ((z)v.GetComponent(typeof(z))).TrampaLazo = 0;
                            ((z)v.GetComponent(typeof(z))).TrampaLazoTime = 0;
                            // A roll from 0 to 0.4 gives item 9, otherwise item 10, so about 40%
                            // and 60%.
                            if (((Aleatorio >= 0) && Aleatorio <= 0.4f))
                            {
                                ((z)v.GetComponent(typeof(z))).addItem(9, 1);
                            }
                            else
                            {
                                ((z)v.GetComponent(typeof(z))).addItem(10, 1);
                            }
                            // Setting abrir keeps the screen open to show the catch.
                            texto_informar = "La Trampas de Lazo ha capturado algo.\nSe ha agregado al inventario.";
                            abrir = 1;
                        }
                    }
                    else
                    {
                        if ((((z)v.GetComponent(typeof(z))).Trampa4 == 1))
                        {
                            ((z)v.GetComponent(typeof(z))).Trampa4Time = (int)(((z)v.GetComponent(typeof(z))).Trampa4Time - time);
                            if ((((z)v.GetComponent(typeof(z))).Trampa4Time <= 0))
                            {
                                if (((Aleatorio >= 0) && Aleatorio <= 0.4f))
                                {
                                    ((z)v.GetComponent(typeof(z))).addItem(9, 1);
                                }
                                else
                                {
                                    ((z)v.GetComponent(typeof(z))).addItem(10, 1);
                                }
                                ((z)v.GetComponent(typeof(z))).Trampa4 = 0;
                                ((z)v.GetComponent(typeof(z))).Trampa4Time = 0;
                                texto_informar = "La Trampas Cuatro(4) ha capturado algo.\nSe ha agregado al inventario.";
                                abrir = 1;
                            }
                        }
                        else
                        {
                            if ((((z)v.GetComponent(typeof(z))).TrampaPez == 1))
                            {
                                ((z)v.GetComponent(typeof(z))).TrampaPezTime = (int)(((z)v.GetComponent(typeof(z))).TrampaPezTime - time);
                                if ((((z)v.GetComponent(typeof(z))).TrampaPezTime <= 0))
                                {
                                    // About 20% of rolls give item 12; the rest give item 11.
                                    if (((Aleatorio >= 0) && Aleatorio <= 0.2f))
                                    {
                                        ((z)v.GetComponent(typeof(z))).addItem(12, 1);
                                    }
                                    else
                                    {
                                        ((z)v.GetComponent(typeof(z))).addItem(11, 1);
                                    }
                                    ((z)v.GetComponent(typeof(z))).TrampaPez = 0;
                                    ((z)v.GetComponent(typeof(z))).TrampaPezTime = 0;
                                    texto_informar = "La trampas Pez ha capturado algo.\nSe ha agregado al inventario.";
                                    abrir = 1;
                                }
                            }
                        }
                    }
                }
                ((z)v.GetComponent(typeof(z))).Tiempo = ((z)v.GetComponent(typeof(z))).Tiempo + time;
                if ((((z)v.GetComponent(typeof(z))).Lluvia == 1))
                {
                    ((z)v.GetComponent(typeof(z))).LluviaTime = ((z)v.GetComponent(typeof(z))).LluviaTime - time;
                    if ((((z)v.GetComponent(typeof(z))).LluviaTime <= 0))
                    {
                        SonidoLluvia.SetActive(false);
                        ((z)v.GetComponent(typeof(z))).Lluvia = 0;
                        ((z)v.GetComponent(typeof(z))).LluviaTime = 0;
                    }
                }
                // A fresh roll gives a 7% chance of rain on each press. This overwrites LluviaTime
                // even if it is already raining. Random.Range with ints excludes the upper bound,
                // so the duration is 1 or 2.
                Aleatorio = UnityEngine.Random.Range(0f, 1f);
                if (((Aleatorio >= 0) && Aleatorio <= 0.07f))
                {
                    ((z)v.GetComponent(typeof(z))).Lluvia = 1;
                    ((z)v.GetComponent(typeof(z))).LluviaTime = UnityEngine.Random.Range(1, 3);
                    SonidoLluvia.SetActive(true);
                }
                // Fire does not burn down during the action titled "CrearFuego".
                if (((titulo != "CrearFuego") && (((z)v.GetComponent(typeof(z))).Fuego == 1)))
                {
                    ((z)v.GetComponent(typeof(z))).FuegoTime = ((z)v.GetComponent(typeof(z))).FuegoTime - time;
                    if ((((z)v.GetComponent(typeof(z))).FuegoTime <= 0))
                    {
                        SonidoFuego.SetActive(false);
                        ((z)v.GetComponent(typeof(z))).Fuego = 0;
                        ((z)v.GetComponent(typeof(z))).FuegoTime = 0;
                    }
                }
                // The time is applied once; pressing continue on a message that follows adds none.
                time = 0;
                // Energy, water and heat are checked in that order, and only the first one that is
                // empty is reported. The first press shows the death message and sets Fin. A later
                // press, with Fin still 1, deletes all PlayerPrefs and loads scene 0.
                if ((((z)v.GetComponent(typeof(z))).Benergia <= 0))
                {
                    if ((Fin == 1))
                    {
                        PlayerPrefs.DeleteAll();
                        Application.LoadLevel(0);
                    }
                    texto_informar = "Muerte por DESNUTRICIÓN.";
                    // Days are truncated: a Tiempo of 50 shows 2. Distance covered is 80 minus
                    // what remains, so a Distancia of 30 shows 50 Km.
                    texto_informar += "\nTiempo de supervivencia: " + (int)(((z)v.GetComponent(typeof(z))).Tiempo / 24) + " dias";
                    texto_informar += "\nDistancia recorrida: " + (80 - ((z)v.GetComponent(typeof(z))).Distancia) + " Km";
                    texto_informar += "\nVuelve a intentarlo.";
                    Fin = 1;
                    abrir = 1;
                }
                else
                {
                    if ((((z)v.GetComponent(typeof(z))).Bagua <= 0))
                    {
                        if ((Fin == 1))
                        {
                            PlayerPrefs.DeleteAll();
                            Application.LoadLevel(0);
                        }
                        texto_informar = "Muerte por DESHIDRATACIÓN.";
                        texto_informar += "\nTiempo de supervivencia: " + (int)(((z)v.GetComponent(typeof(z))).Tiempo / 24) + " dias";
                        texto_informar += "\nDistancia recorrida: " + (80 - ((z)v.GetComponent(typeof(z))).Distancia) + " Km";
                        texto_informar += "\nVuelve a intentarlo.";
                        Fin = 1;
                        abrir = 1;
                    }
                    else
                    {
                        if ((((z)v.GetComponent(typeof(z))).Bcalor <= 0))
                        {
                            if ((Fin == 1))
                            {
                                PlayerPrefs.DeleteAll();
                                Application.LoadLevel(0);
                            }
                            texto_informar = "Muerte por HIPOTERMIA.";
                            texto_informar += "\nTiempo de supervivencia: " + (int)(((z)v.GetComponent(typeof(z))).Tiempo / 24) + " dias";
                            texto_informar += "\nDistancia recorrida: " + (80 - ((z)v.GetComponent(typeof(z))).Distancia) + " Km";
                            texto_informar += "\nVuelve a intentarlo.";
                            Fin = 1;
                            abrir = 1;
                        }
                    }
                }
                // Checked after the death tests, so reaching the end replaces a death message set
                // on the same press. Unlike death, this reload keeps PlayerPrefs.
                if ((((z)v.GetComponent(typeof(z))).Distancia <= 0))
                {
                    if ((finPrevio == 1))
                    {
                        Application.LoadLevel(0);
                    }
                    texto_informar = "Despues de " + (int)(((z)v.GetComponent(typeof(z))).Tiempo / 24) + " DIAS de arduo viaje, ";
                    texto_informar += "has llegado a la seguridad de la civilización. Bien Hecho!";
                    texto_informar += "\nEl reto es lograrlo en el menor tiempo posible.";
                    texto_informar += "\n**Gracias por jugar**";
                    Fin = 1;
                    abrir = 1;
                }
                // If abrir is still 0, nothing needs showing. The bar and label are cleared, and
                // control passes to the follow-up objects.
                if ((abrir == 0))
                {
                    Rect cambio = ((GUITexture)barraColor.GetComponent(typeof(GUITexture))).pixelInset;
                    cambio.width = 0;
                    ((GUITexture)barraColor.GetComponent(typeof(GUITexture))).pixelInset = cambio;
                    ((GUIText)barraNombre.GetComponent(typeof(GUIText))).text = string.Empty;
                    // Deactivating this object stops its Update and OnGUI until it is enabled
                    // again. A Reset is then needed to refill the bar.
                    gameObject.SetActive(false);
                    if ((Siguiente1 != null))
                    {
                        Siguiente1.SetActive(true);
                    }
                    if ((Siguiente2 != null))
                    {
                        Siguiente2.SetActive(true);
                    }
                    if ((Siguiente3 != null))
                    {
                        Siguiente3.SetActive(true);
                    }
                }
            }
        }
    }

    public virtual void Update()
    {
        // The bar advances only while the action is unfinished and no message is shown.
        if (((terminar == 0) && (texto_informar == string.Empty)))
        {
            // If the clock has fallen more than one step behind, for example while a message was
            // up, it restarts from the previous frame. This stops the bar from jumping by the
            // whole backlog.
            if ((((UnityEngine.Time.time - rateTime) > nextTime)))
            {
                nextTime = (UnityEngine.Time.time - UnityEngine.Time.deltaTime);
            }
            // Catch-up loop: one step for each 0.015 s elapsed. At about 60 fps this is usually 1
            // step per frame and sometimes 2.
            for (; (nextTime < UnityEngine.Time.time); )
            {
                bar = (bar + 2);
                nextTime = (nextTime + rateTime);
            }
            Rect cambio = ((GUITexture)barraColor.GetComponent(typeof(GUITexture))).pixelInset;
            cambio.width = bar;
            ((GUITexture)barraColor.GetComponent(typeof(GUITexture))).pixelInset = cambio;
            // The bar needs 126 steps (252 pixels) to pass 250, which takes about 1.9 s of game
            // time.
            if ((bar > 250))
            {
                terminar = 1;
                bar = 0;
            }
        }
    }

    /// <summary>
    /// Returns Valor percent of the screen height as a float. The caller truncates it to int.
    /// </summary>
    public virtual float FontScale(float Valor)
    {
        int alto = UnityEngine.Screen.height;
        return alto * Valor / 100;
    }

    /// <summary>
    /// Integer percent of the screen width, truncated. For example, 25 on a 1024-pixel width gives
    /// 256.
    /// </summary>
    public virtual int PosX(int Valor)
    {
        int ancho = UnityEngine.Screen.width;
        return ancho * Valor / 100;
    }

    /// <summary>
    /// Same as PosX, but for screen height.
    /// </summary>
    public virtual int PosY(int Valor)
    {
        int alto = UnityEngine.Screen.height;
        return alto * Valor / 100;
    }
}
