/*
 * When clicked, shows a localized quit dialog and quits the application if the dialog reports
 * choice 0.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour
{
	private void OnClick()
	{
        Singleton<UIManager>.Instance.ShowDialog(Localization.Localize("QuitDialog"), Localization.Localize("QuitDialogAccept"), Localization.Localize("QuitDialogCancel"), Localization.Localize("QuitDialogTitle"), (int value) =>
        {
            if (value == 0)
            {
                Application.Quit();
            }
        });
	}
}
