using UnityEngine;

/// <summary>
/// One raven on the level-ready screen: its number and its tip.
/// </summary>
public class RavenEntry : MonoBehaviour
{
	public UILabel numberLabel;
	public UILabel textLabel;

	public void Setup(RavenDatabase.RavenInfo info, int ravenNumber)
	{
		numberLabel.text = "#" + ravenNumber;
		textLabel.text = Localization.Localize(info.text);
	}
}
