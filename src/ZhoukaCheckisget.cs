using com.elvodor.model;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Turns the claim button's tap area on or off to match its label sprite.
/// </summary>
public class ZhoukaCheckisget: MonoBehaviour
{
	public UISprite wenzi;
    // Use this for initialization
    void Start()
    {
	
    }
	
    // Update is called once per frame
    void Update()
    {
		// Runs every frame, so the collider follows sprite changes made elsewhere without extra
		// calls.
		if(wenzi.spriteName == "Getedrevord")
		{
			// A zero-size collider takes no taps, so a reward already claimed cannot be claimed
			// again.
			GetComponent<BoxCollider>().size=Vector3.zero;
		}else
		{
			GetComponent<BoxCollider>().size=new Vector3(241.3f,99.68f,1);
		}
    }
}
