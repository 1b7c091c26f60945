/*
 * On click, asks GameProgression for the next level once ClickFocusManager accepts the click.
 */
using UnityEngine;

public class GoToNextLevelButton : MonoBehaviour
{
	public string levelName;
	
	private void OnClick()
	{
        if (!Singleton<ClickFocusManager>.Instance.ProposeClick(gameObject.collider))
        {
            return;
        }
		Singleton<GameProgression>.Instance.GoToNextLevel();
	}
}
