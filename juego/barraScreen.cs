using UnityEngine;
/// <summary>
/// Sizes the stat bar and its labels as percentages of the screen, set once in Awake. A later
/// resolution change is not applied.
/// </summary>
[System.Serializable]
public class barraScreen : MonoBehaviour
{	
	public GUISkin customGuiStyle;

	public void Awake()
	{		
		(((transform.GetComponent(typeof(GUIText))as GUIText))).fontSize = (int)FontScale(4.5f);
		(((transform.GetComponent(typeof(GUIText))as GUIText))).pixelOffset = new Vector2(PosX(24), PosY(3));
		
		//barra roja
		int _int = PosY(7);
		
		// Rect is a struct, so a copy is changed and then assigned back. Writing to the property's
		// return value would not compile.
		Rect _rect = (((transform.GetChild(0).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset;
		_rect.height = (_int);
		(((transform.GetChild(0).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset = _rect;
		
		//barra verde
		
		int _int2 = PosX(25);
		
		// Child 1's inset is read and written back once per field. Each later read keeps the
		// earlier writes. With a 1920x1080 screen: width 480, height 75, x 0, y 0.
		Rect _rect2 = (((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset;
		_rect2.width = (_int2);
		(((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset = _rect2;
		int _int3 = PosY(7);
		Rect _rect3 = (((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset;
		_rect3.height = (_int3);
		(((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset = _rect3;
		int _int4 = 0;
		Rect _rect4 = (((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset;
		_rect4.x = (_int4);
		(((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset = _rect4;
		int _int5 = 0;
		Rect _rect5 = (((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset;
		_rect5.y = (_int5);
		(((transform.GetChild(1).GetComponent(typeof(GUITexture)))as GUITexture)).pixelInset = _rect5;

		//texto
		
		(((transform.GetChild(2).GetComponent(typeof(GUIText)))as GUIText)).fontSize = ((int)FontScale(4.5f));
		(((transform.GetChild(2).GetComponent(typeof(GUIText)))as GUIText)).pixelOffset = new Vector2(PosX(1), PosY(3));
				
	}
	/// <summary>
	/// The font scales with screen height only. For example, 4.5 at 1080 px gives 48.6, cast to 48
	/// by the caller.
	/// </summary>
	public float FontScale(float Valor)
	{
		int _Width = Screen.height;
	   	return _Width * Valor / 100;
	}
	/// <summary>
	/// Integer maths truncates. 1920*25/100 = 480, but 1366*25/100 = 341.
	/// </summary>
	public int PosX(int Valor)
	{
		   return Screen.width * Valor / 100;
	}
	public int PosY(int Valor)
	{
	   return Screen.height * Valor / 100;
	}
}
