/*
 * Plays the logo movie full screen with its controls hidden, then loads the Startup scene.
 */
using UnityEngine;

public class Bootstrap : MonoBehaviour
{
    public GameObject texture_g3;
    public GameObject texture_quad;
    public GameObject logo;
    public Camera camo;
	void Start ()
	{
        showlogo();

	}
	
	void Update ()
	{

	}

    void showlogo()
    {
        Handheld.PlayFullScreenMovie("G3_logo.mp4", Color.black, FullScreenMovieControlMode.Hidden);
		LoadScene();
    }

    void LoadScene()
    {
        // go to startup scene
		Application.LoadLevel("Startup");
    }
}
