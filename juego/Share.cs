using UnityEngine;

/// <summary>
/// CallShare needs Start to have run on some Share first.
/// </summary>
public class Share : MonoBehaviour
{
	public string title;
	public string content;

	//Android 平台 JavaClass
	private static AndroidJavaClass sharePluginClass;

    // Use this for initialization
    private void Start()
    {
        //初始化 JavaClass, once, shared by every Share
        if (sharePluginClass == null)
            sharePluginClass = new AndroidJavaClass("com.ari.tool.UnityAndroidTool");

    }
	
    
    /// <summary>
    /// Unity fires this only if the object has a Collider; taps always share with an empty subject.
    /// </summary>
    private void OnMouseDown()
    {
        //调用分享
        CallShare(title, string.Empty, content);
    }

    //调用 Android 插件分享字符串
    public static void CallShare(string handline, string subject, string text)
    {
        //调用 com.ari.tool.UnityAndroidTool 类的 share 方法
        sharePluginClass.CallStatic("share", handline, subject, text);
    }
}
