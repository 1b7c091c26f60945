/*
 * On click, asks GameProgression for the previous level once ClickFocusManager accepts the click.
 */
using UnityEngine;

public class GoToPreviousLevelButton : MonoBehaviour
{
	private void OnClick()
	{
        if (!Singleton<ClickFocusManager>.Instance.ProposeClick(gameObject.collider))
        {
            return;
        }
		Singleton<GameProgression>.Instance.GoToPreviousLevel();
	}
}
