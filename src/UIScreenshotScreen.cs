/*
 * In a Japanese locale, swaps the logo to the Japanese texture when it wakes.
 */
using UnityEngine;

public class UIScreenshotScreen : MonoBehaviour
{
	public UITexture logoTexture;
	public Texture2D jpLogo;
	// Use this for initialization
	void Awake()
	{
		// Any other locale, or a missing logo, keeps the texture set in the editor.
		if( logoTexture != null && PlatformTools.Instance.GetLocale() == "ja"  )
		{
			logoTexture.mainTexture = jpLogo;
		}
	}
}
