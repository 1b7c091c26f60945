/*
 * Runs the main menu screen. On start it fills the version label, sets the play label and unlock
 * box from the unlock state, and may open an announcement dialog once. Every frame it spins the
 * two logo rings. The announcement flag is static, so it lives on across scene reloads, and once
 * cleared the dialog stays hidden for the rest of the run.
 */
using UnityEngine;

public class UIMainMenu : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and keeps its value when the menu scene loads
    /// again; it starts true once per process.
    /// </summary>
    public static bool isshow = true;
    public UILabel playLabel;
    public GameObject unlockBox;
    public UITexture logoTexture;

    public GameObject GameGonggao;
    private UIDialogBox dialogBox;
    public Texture2D jpLogo;

    public Transform logobigring;
    public Transform logosmallring;

    public UILabel versionText;

    AndroidJavaObject activity_;

    public void UpdateStatus()
    {
        // The free-levels text and unlock box show only while the full game is locked and the
        // unlock timer has started; in every other case the label is emptied and the box hidden.
        if( !Singleton<InventoryManager>.Instance.GetUnlockedFullGame() && Singleton<GameUnlockManager>.Instance.TimerStarted() )
        {
            playLabel.text = Localization.Localize("PlayFreeLevels");
			if(unlockBox)
			{
            	unlockBox.SetActive(true);
			}
        }
        else
        {
            playLabel.text = string.Empty;
			if(unlockBox)
			{
            	unlockBox.SetActive(false);
			}
        }
    }

    private void Awake()
    {
        if( logoTexture != null )
        {
        }
    }

    void Start ()
    {
        versionText.text = string.Format( Localization.Localize("VersionFormat"), Singleton<VersionManager>.Instance.VersionString );
        UpdateStatus();
        showGonggao();
    }

    public void showGonggao()
    {
		// A tutorial state of 7 or lower clears the flag for good, so the announcement is skipped
		// now and on every later menu visit, even after the tutorial moves past 7.
		if(Singleton<InventoryManager>.Instance.GetotherData("TutorialState") <= 7)
			isshow = false;
        if (isshow == true)
        {
            isshow = false;
            GameObject newDialog = Singleton<UIManager>.Instance.SpawnPrefab(GameGonggao);
            dialogBox = newDialog.GetComponent<UIDialogBox>();
            Singleton<WindowManager>.Instance.ShowDialog(dialogBox);
        }
    }

    void Update()
    {
        // Rotate takes degrees per call and runs once per frame, so speed depends on frame rate:
        // at 60 fps the big ring turns 30 degrees a second and the small ring turns 72 the other
        // way.
        logobigring.Rotate(0, 0, 0.5f);
        logosmallring.Rotate(0, 0, -1.2f);
    }
}
