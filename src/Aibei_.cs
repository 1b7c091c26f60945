using System.Runtime.InteropServices;
using UnityEngine;


/// <summary>
/// Aibei_的SDK
/// </summary>
public class Aibei_
{

    /// <summary>
    /// "__Internal" binds to native code linked into the iOS player binary.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void viewDidLoadliu(string aa, int bb); //call ios code	

    /// <summary>
    /// 登陆
    /// </summary>
    public static void AuthLogin(int diji)
    {
        // The native call is skipped only in the macOS editor.
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            viewDidLoadliu(Register.intance.Getproductid(), diji);
        }
    }
}
