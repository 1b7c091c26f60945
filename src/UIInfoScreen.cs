/*
 * Info dialog that shows the version and handles three Accept values: 0 asks for support, 1 opens
 * the privacy policy URL and 2 restores purchases. Other values do nothing, and none of the three
 * hides this dialog. On TV, support shows the user ID in a dialog; elsewhere it opens a support
 * page with device and game details in the query string.
 */
using UnityEngine;

public class UIInfoScreen : UIDialogBox {
	public UILabel versionLabel;
	
	public string privacyPolicyString;
	
	public GameObject restoringTransactionsPrefab;
	
	private void Start()
	{
		versionLabel.text = string.Format(Localization.Localize("VersionFormat"), Singleton<VersionManager>.Instance.VersionString);
	}

	public override void Accept(int value)
	{
		if(value == 0) //Special Accept
		{
			if(PlatformTools.Instance.IsTV())
			{
				string message = string.Format(Localization.Localize("SupportRequestFormat"), Singleton<BackendInterface>.Instance.UserID);
				Singleton<UIManager>.Instance.ShowDialog(message, Localization.Localize("AcceptButton"));
			}
			else
			{
				OpenSupportLink();
			}
		}
		else if(value == 1) //Privacy Policy
		{
			PlatformTools.Instance.OpenURL(privacyPolicyString);
		}
		else if(value == 2) //Restore Transactions
		{
			// The progress dialog is shown only if the prefab has a UIDialogBox. The restore
			// callback hides it, reports success or failure, and on success lets GameUnlockManager
			// apply the restored transactions.
			GameObject dialogGameObject = Singleton<UIManager>.Instance.SpawnPrefab(restoringTransactionsPrefab);
			UIDialogBox dialogBox = dialogGameObject.GetComponent<UIDialogBox>();
			if(dialogBox)
			{
				Singleton<WindowManager>.Instance.ShowDialog(dialogBox);
			}
			
			Singleton<BillingManager>.Instance.RestoreTransactions((bool success) => {
				Singleton<WindowManager>.Instance.HideDialog(dialogBox);
				if(success)
				{
					Singleton<UIManager>.Instance.ShowDialog("RestoreTransactionsMessage", "AcceptButton");
					Singleton<GameUnlockManager>.Instance.TransactionsRestored();
				}
				else
				{
					Singleton<UIManager>.Instance.ShowDialog("RestoreTransactionsFailedMessage", "AcceptButton");
				}
			});
		}
	}
	
	private void OpenSupportLink()
	{
		string version = Singleton<VersionManager>.Instance.Version.ToString();
		string versionNumber = Singleton<VersionManager>.Instance.VersionString;
		string device = SystemInfo.deviceModel;
		string os = SystemInfo.operatingSystem;
		string graphicsCard = SystemInfo.graphicsDeviceName;
		string locale = PlatformTools.Instance.GetLocale();
		string qualityString = Singleton<QualityControlManager>.Instance.Quality.ToString();
		
		// Stays null without device sampling, which leaves out the fpsSample parameter; otherwise
		// it reads "(resPerFrame,frameRate)".
		string fpsSample = null;
		if(Singleton<QualityControlManager>.Instance.HasDeviceSampling)
		{
			double resPerFrame = 0;
			double frameRate = 0;
			Singleton<QualityControlManager>.Instance.GetSamples(out resPerFrame, out frameRate);
			fpsSample = "(" + resPerFrame.ToString() + "," + frameRate.ToString() + ")";
		}
		
		string supportURL = "http://support.example/support.php";
		
		// Each value is URL-escaped, and the two version fields are added only when they are not
		// null.
		PlatformTools.Instance.OpenURL(
			supportURL +
			"?id=" + Singleton<BackendInterface>.Instance.UserID +
			"&game=knightmare2" +
			(version != null ? "&versionName=" + WWW.EscapeURL(version) : string.Empty) +
			(versionNumber != null ? "&versionNumber=" + WWW.EscapeURL(versionNumber) : string.Empty) +
			"&device=" + WWW.EscapeURL(device) +
			"&os=" + WWW.EscapeURL(os) +
			"&graphics=" + WWW.EscapeURL(graphicsCard) +
			"&locale=" + WWW.EscapeURL(locale) +
			"&quality=" + WWW.EscapeURL(qualityString) +
			(fpsSample != null ? "&fpsSample=" + WWW.EscapeURL(fpsSample) : string.Empty)
		);
	}
}
