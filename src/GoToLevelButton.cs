/*
 * On an accepted click, goes to the screen chosen by namedLevel, or to levelName when namedLevel
 * is None. Store and Tournament stay behind a tutorial dialog until the stored TutorialState
 * reaches 3 and 7.
 */
using UnityEngine;

public class GoToLevelButton : MonoBehaviour
{
	public enum NamedLevel {
		None,
		Title,
		LevelSelect,
		Store,
		Tournament,
		Playershow
	}
	public NamedLevel namedLevel;
	public string levelName;

	private void OnClick()
	{
        // If ClickFocusManager rejects the click, nothing happens.
        if (!Singleton<ClickFocusManager>.Instance.ProposeClick(gameObject.collider))
        {
            return;
        }
		// None is the enum's zero value, so only None falls through to GoToLevel(levelName).
		if(namedLevel !=0)
		{
            switch (namedLevel)
            {
                case NamedLevel.Title:
                    // Before going to the title, the tutorial event is raised only when
                    // NowTutorialState equals the value get_liner_hash returns for the
                    // "Tutorial_2-1-4" key.
                    if (Singleton<InventoryManager>.Instance.GetotherData("NowTutorialState") == Common_clamp.get_liner_hash("Tutorial_2-1-4", 0))
                    {
                        EventManager.RaiseOnChangeTurorialState();
                    }
                    Singleton<GameProgression>.Instance.GoToTitle();
                    break;
                case NamedLevel.LevelSelect:
                    // Unlike Title, this raises the tutorial event on every trip to level select.
                    EventManager.RaiseOnChangeTurorialState();
                    
                    Singleton<GameProgression>.Instance.GoToLevelSelect();
                    break;
                case NamedLevel.Store:
                    // States 0 to 2 spawn and show the m_Tutorial_WeiJieSuo dialog instead of
                    // opening the store.
                    if (Singleton<InventoryManager>.Instance.GetotherData("TutorialState") < 3)
                    {
                        GameObject obj = Singleton<UIManager>.Instance.SpawnPrefab(TutorialGameObject.Instance.m_Tutorial_WeiJieSuo);
                        UIDialogBox box = obj.GetComponent<UIDialogBox>();
                        Singleton<WindowManager>.Instance.ShowDialog(box);
                    }
                    else
                    {
                        Singleton<GameProgression>.Instance.GoToStore();
                    }
                    break;
                case NamedLevel.Tournament:
                    // The same dialog blocks the tournament while the state is below 7.
                    if (Singleton<InventoryManager>.Instance.GetotherData("TutorialState") < 7)
                    {
                        GameObject obj = Singleton<UIManager>.Instance.SpawnPrefab(TutorialGameObject.Instance.m_Tutorial_WeiJieSuo);
                        UIDialogBox box = obj.GetComponent<UIDialogBox>();
                        Singleton<WindowManager>.Instance.ShowDialog(box);
                    }
                    else
                    {
                        Singleton<GameProgression>.Instance.GoToTournament();
                    }
                    break;
                case NamedLevel.Playershow:
                    Singleton<GameProgression>.Instance.GoToPlayershow();
                    break;
            }
		}
		else
		{
			Singleton<GameProgression>.Instance.GoToLevel(levelName);
		}
	}
}
