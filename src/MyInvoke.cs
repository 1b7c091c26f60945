using UnityEngine;

public class MyInvoke : Singleton<MyInvoke>
{
}
