/*
 * Draws a credits screen every GUI pass: a block of text in the custom skin and a button that
 * returns to the main menu. The button plays a clip through the z component on v, hides this
 * object, sets Reset on the menu_inicio component of Siguiente1 and then activates it. The other
 * methods turn screen percentages into pixel sizes and offsets for GUIText and GUITexture objects
 * found by name. OnGUI itself uses only FontScale, PosX and PosY.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_creditos : MonoBehaviour
{
    /// <summary>
    /// Siguiente1 must carry a menu_inicio component, because the return button casts it and sets
    /// its Reset flag.
    /// </summary>
    public GameObject Siguiente1;
    public GameObject Siguiente2;
    public GameObject Siguiente3;
    public GameObject v;
    public GUISkin customGuiStyle;
    public Font letra;

    /// <summary>
    /// Credits screen that returns to the main menu.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.depth = 1;
        GUI.skin = customGuiStyle;
        // Font sizes follow screen height, so on a 720 px screen 7 gives 50 and 5 gives 36 after
        // truncation.
        GUI.skin.button.fontSize = (int)FontScale(7f);
        GUI.skin.label.fontSize = (int)FontScale(5f);
        GUI.skin.label.font = letra;
        GUI.skin.label.normal.textColor = new Color32(255, 200, 0, 255);
        GUI.skin.label.alignment = TextAnchor.UpperLeft;
        int y0 = 10;
        string txtObjetivo = "***SURVIVAL WAY (2016)****\n\n";
        txtObjetivo += "Desarrollado por:\nMARTIN ROJAS VEGA\n";
        txtObjetivo += "PAIS - CIUDAD (REGION)\n";
        txtObjetivo += "Contacto: contacto@autor.example\n";
        txtObjetivo += "Descargado de: Google Play Store\n\n";
        txtObjetivo += "AGRADECIMIENTOS:\n";
        txtObjetivo += "Sonidos: soundjay.com\n";
        txtObjetivo += "Fuente DadHand: freefontspro.com/es/3562/dadhand-font.ttf\n";
        // The label starts 10% down and is 95% tall, so it reaches 105% of the height, and the
        // button below overlaps its lower part.
        GUI.Label(new Rect(PosX(5), PosY(y0), PosX(90), PosY(95)), txtObjetivo);
        // At 65% across and 40% wide, the button's rect ends at 105% of the width.
        if (GUI.Button(new Rect(PosX(65), PosY(90), PosX(40), PosY(10)), "Volver al inicio..."))
        {
            ((z)v.GetComponent(typeof(z))).PlayClipAt(((z)v.GetComponent(typeof(z))).sAtras);
            // Reset is set before Siguiente1 is activated, so the flag is already in place when
            // that object becomes active.
            gameObject.SetActive(false);
            ((menu_inicio)Siguiente1.GetComponent(typeof(menu_inicio))).Reset = 1;
            Siguiente1.SetActive(true);
        }
    }

    /// <summary>
    /// Converts screen percentages into a GUIText pixel offset measured from the screen centre,
    /// with y pointing up. X 50 and Y 50 give (0, 0).
    /// </summary>
    public virtual void GUITEXTO(string Nombre, float X, float Y)
    {
        int alto = UnityEngine.Screen.height;
        int ancho = UnityEngine.Screen.width;
        // Offsets are measured from the screen centre. With ancho 1280 and X 25, pX is -640 + 320
        // = -320. With alto 720 and Y 25, pY is 360 - 180 = 180.
        int pX = (int)(-(ancho / 2) + ((ancho * X) / 100));
        int pY = (int)((alto / 2) - ((alto * Y) / 100));
        ((GUIText)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUIText))).fontSize = (int)(15f * (alto / 300f));
        // pixelOffset is a struct, so it is read, changed and written back. The x and y values are
        // set in two separate passes.
        Vector2 offset = ((GUIText)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUIText))).pixelOffset;
        offset.x = pX;
        ((GUIText)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUIText))).pixelOffset = offset;
        Vector2 offset2 = ((GUIText)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUIText))).pixelOffset;
        offset2.y = pY;
        ((GUIText)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUIText))).pixelOffset = offset2;
    }

    /// <summary>
    /// Sizes a GUITexture to 3.6% of width by 6.4% of height and places it around the percentage
    /// point. Both x and y are shifted back by 2% of the screen width.
    /// </summary>
    public virtual void GUITEXTURE(string Nombre, float X, float Y)
    {
        int alto = UnityEngine.Screen.height;
        int ancho = UnityEngine.Screen.width;
        int pX = (int)(-(ancho / 2) + ((ancho * X) / 100));
        int pY = (int)((alto / 2) - ((alto * Y) / 100));
        // 0.04 × 0.9 is 3.6% of the width and 0.04 × 1.6 is 6.4% of the height. On a 1280 × 720
        // screen both come to 46.08 px, a square.
        float factorAncho = ((ancho * 0.04f) * 0.9f);
        Rect cambio = ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset;
        cambio.width = factorAncho;
        ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset = cambio;
        float factorAltor = ((alto * 0.04f) * 1.6f);
        Rect cambio2 = ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset;
        cambio2.height = factorAltor;
        ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset = cambio2;
        Rect cambio3 = ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset;
        // Both x and y subtract 2% of the width, which is 25.6 px on a 1280 px wide screen.
        cambio3.x = pX - ancho * 0.02f;
        ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset = cambio3;
        Rect cambio4 = ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset;
        cambio4.y = pY - ancho * 0.02f;
        ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset = cambio4;
    }

    /// <summary>
    /// SS is a percentage of screen height. Width is SS% of the screen width times 0.5625. The
    /// inset is centred on the object's position.
    /// </summary>
    public virtual void GUITEXTURE2(string Nombre, float X, float Y, float SS)
    {
        int alto = UnityEngine.Screen.height;
        int ancho = UnityEngine.Screen.width;
        // For example, ancho 1280 and SS 10 give 72 px.
        float factorAncho = (((ancho * SS) * 0.5625f) / 100);
        Rect cambio = ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset;
        cambio.width = factorAncho;
        ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset = cambio;
        float factorAltor = ((alto * SS) / 100);
        Rect cambio2 = ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset;
        cambio2.height = factorAltor;
        ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset = cambio2;
        // With ancho 1280, alto 720 and SS 10, the size is 72 × 72 and x and y are both -36.
        float tmpX = (-((ancho * SS) * 0.5625f) / 100) / 2f;
        Rect cambio3 = ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset;
        cambio3.x = tmpX;
        ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset = cambio3;
        float tmpY = (-((alto * SS) / 100)) / 2f;
        Rect cambio4 = ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset;
        cambio4.y = tmpY;
        ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).pixelInset = cambio4;
        ((GUITexture)UnityEngine.GameObject.Find(Nombre).GetComponent(typeof(GUITexture))).transform.position = new Vector3((X * 0.01f), Mathf.Abs(((Y * 0.01f) - 1)), 0);
    }

    /// <summary>
    /// Returns a float, and callers truncate it when they set font sizes.
    /// </summary>
    public virtual float FontScale(float Valor)
    {
        int alto = UnityEngine.Screen.height;
        return alto * Valor / 100;
    }

    /// <summary>
    /// Integer division truncates toward zero.
    /// </summary>
    public virtual int PosX(int Valor)
    {
        int ancho = UnityEngine.Screen.width;
        return ancho * Valor / 100;
    }

    /// <summary>
    /// Same as PosX but on height, so 90 on a 720 px screen gives 648.
    /// </summary>
    public virtual int PosY(int Valor)
    {
        int alto = UnityEngine.Screen.height;
        return alto * Valor / 100;
    }
}
