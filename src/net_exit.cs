using UnityEngine;
using ProtoBuf;
using com.elvodor.model;
using SearchRequest;


public class net_exit : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        
    }
	
    // Update is called once per frame
    void Update()
    {
		
    }
	
    /// <summary>
    /// NGUI sends OnClick to this object when it is tapped.
    /// </summary>
    void OnClick()
    {
         // Has no effect in the editor; in a built player it closes the app.
         Application.Quit();
         
    }
}
