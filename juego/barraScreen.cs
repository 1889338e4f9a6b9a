/*
 * Scales a status bar to the screen once in Awake. The object's own GUIText and child 2's GUIText
 * get a font of 4.5% of screen height and offsets in screen percentages. Child 0 gets a height of
 * 7% of the screen, and child 1 becomes 25% of width by 7% of height with its inset origin at
 * zero. The child order 0, 1, 2 must match these roles.
 */
using UnityEngine;
[System.Serializable]
public class barraScreen : MonoBehaviour
{	
	public GUISkin customGuiStyle;

	public void Awake()
	{		
		(((transform.GetComponent(typeof(GUIText))as GUIText))).fontSize = (int)FontScale(4.5f);
		(((transform.GetComponent(typeof(GUIText))as GUIText))).pixelOffset = new Vector2(PosX(24), PosY(3));
		
		//barra roja
		// Rect is a struct, so a copy is changed and then assigned back. Writing to the property's
		// return value would not compile.
		Rect roja = (((transform.GetChild(0).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset;
		// Only the height changes; the red bar keeps its width and position.
		roja.height = PosY(7);
		(((transform.GetChild(0).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset = roja;
		
		//barra verde
		
		Rect verde = (((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset;
		verde.width = PosX(25);
		(((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset = verde;
		verde = (((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset;
		verde.height = PosY(7);
		(((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset = verde;
		verde = (((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset;
		verde.x = 0;
		(((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset = verde;
		verde = (((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset;
		verde.y = 0;
		(((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset = verde;

		//texto
		
		(((transform.GetChild(2).GetComponent(typeof(GUIText)))as GUIText)).fontSize = (int)FontScale(4.5f);
		(((transform.GetChild(2).GetComponent(typeof(GUIText)))as GUIText)).pixelOffset = new Vector2(PosX(1), PosY(3));
				
	}
	/// <summary>
	/// Percentage of screen height in floating point; height 768 with 4.5 gives 34.56, which the
	/// casts in Awake truncate to 34.
	/// </summary>
	public float FontScale(float Valor)
	{
		return Screen.height * Valor / 100;
	}
	/// <summary>
	/// Integer arithmetic truncates: width 1366 with 25 gives 34150 / 100 = 341.
	/// </summary>
	public int PosX(int Valor)
	{
		   return Screen.width * Valor / 100;
	}
	/// <summary>
	/// Same as PosX but from screen height; 768 with 7 gives 53.
	/// </summary>
	public int PosY(int Valor)
	{
	   return Screen.height * Valor / 100;
	}
}
