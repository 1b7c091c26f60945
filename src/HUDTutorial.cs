using UnityEngine;

/// <summary>
/// The HUD's tutorial prompt. A move can be taught by several triggers, each leaving the first
/// letter of its name in the move's mount, so the prompt's text is "Tutorial" + topic + mount.
/// </summary>
public class HUDTutorial : MonoBehaviour
{
	public static string jumpmount;
	public static string attackmount;
	public static string slidemount;
	public static string shieldmount;

	public UILabel promptLabel;

	public void Show(TutorialController.Topic topic)
	{
		string mount = string.Empty;
		switch (topic)
		{
			case TutorialController.Topic.Jump:
			case TutorialController.Topic.DoubleJump:
				mount = jumpmount;
				break;
			case TutorialController.Topic.Sword:
				mount = attackmount;
				break;
			case TutorialController.Topic.Slide:
				mount = slidemount;
				break;
			case TutorialController.Topic.Shield:
				mount = shieldmount;
				break;
		}
		gameObject.SetActive(true);
		promptLabel.text = Localization.Localize("Tutorial" + topic + mount);
	}
}
