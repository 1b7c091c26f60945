/*
 * On click, opens url through PlatformTools once ClickFocusManager accepts the click.
 */
using UnityEngine;

public class GoToWebLink : MonoBehaviour
{
	public string url;
	
	private void OnClick()
    {
        if (!Singleton<ClickFocusManager>.Instance.ProposeClick(gameObject.collider))
        {
            return;
        }
		PlatformTools.Instance.OpenURL(url);
	}
}
