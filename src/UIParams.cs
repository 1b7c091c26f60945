/*
 * Holds in-game HUD references set in the editor; it has no logic of its own.
 */
using UnityEngine;

public class UIParams : MonoBehaviour
{
	public GameObject[] ingameButtons;
	public UISprite bossIndicatorHigh;
	public UISprite bossIndicatorLow;
	public GameObject bossHealth;
	public UILabel objectiveText;
}
