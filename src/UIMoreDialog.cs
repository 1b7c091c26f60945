/*
 * Handles the options dialog. Start picks which sign-in service icon to show from the billing
 * platform and sets the button labels. Accept maps each button value to an action: it opens a
 * cached sub-dialog through UIManager and WindowManager, opens a link, or opens a sign-in or
 * sign-out confirmation box.
 */
using UnityEngine;
using Unibill;
using Unibill.Impl;

public class UIMoreDialog : UIDialogBox 
{
	public GameObject infoDialogBox;
	public GameObject creditsUI;
	public GameObject controllerSetupPrefab;

	public string faceBookLink;
	public string googlePlusLink;
	public string twitterLink;	
	
	
	public string androidMoreGamesString;
	public string iosMoreGamesString;
	
	public GameObject googleGameServicesSprite;
	public GameObject gameCenterSprite;
	public GameObject amazonGameCircleSprite;
	public GameObject deviceLogIn;
	
	public GameObject UIhelp;
	
	public UILabel moreGamesButtonLabel;
	public UILabel versiontext;
	
	void Start()
	{
		versiontext.text = string.Format( Localization.Localize("VersionFormat"), Singleton<VersionManager>.Instance.VersionString );
		moreGamesButtonLabel.text = Localization.Localize("MoreGames");
	
		if(Unibiller.BillingPlatform == BillingPlatform.GooglePlay)
		{
			googleGameServicesSprite.SetActive(true);
			amazonGameCircleSprite.SetActive(false);
		}
		else
		{
			googleGameServicesSprite.SetActive(false);
			amazonGameCircleSprite.SetActive(true);
		}
		
		gameCenterSprite.SetActive(false);
		deviceLogIn.SetActive(true);
		// The label was set to the MoreGames text above; this later assignment replaces it, so the
		// controller-setup text is what shows.
		moreGamesButtonLabel.text = Localization.Localize("ControllerSetupButton");
	}

	/// <summary>
	/// Values 1 through 9 each pick one action; any other value does nothing, and base.Accept is
	/// not called.
	/// </summary>
	public override void Accept(int value)
	{	 
		if( value == 1 ) // Credits
		{
			GameObject newDialog = Singleton<UIManager>.Instance.SpawnPrefab( creditsUI );
			UIDialogBox newDialogBoxParams = newDialog.GetComponent<UIDialogBox>();

			if( newDialogBoxParams != null )
			{
				Singleton<WindowManager>.Instance.ShowDialog( newDialogBoxParams );
			}
		}
		else if( value == 2 ) // Player Information
		{
			GameObject newDialog = Singleton<UIManager>.Instance.SpawnPrefab( infoDialogBox );
			UIDialogBox newDialogBoxParams = newDialog.GetComponent<UIDialogBox>();
			
			if( newDialogBoxParams != null )
			{
			    Singleton<WindowManager>.Instance.ShowDialog( newDialogBoxParams );
			}
		}
		else if ( value == 3 ) // Facebook
		{
			PlatformTools.Instance.OpenURL( faceBookLink );
		}
		else if ( value == 4 ) // Twitter
		{
			PlatformTools.Instance.OpenURL( twitterLink );
		}
		else if (value == 5 ) // Google + 
		{
			PlatformTools.Instance.OpenURL( googlePlusLink);
		}
		else if (value == 6 ) // Google game Services
		{		
			string confirmationTitleSignIn = "GameCenterSignInDialog";
			string confirmationTitleSignOut = "GameCenterSignOutDialog";
			
			// The names set above are always replaced, since one of these two branches runs every
			// time.
			if(Unibiller.BillingPlatform == BillingPlatform.GooglePlay)
			{
				confirmationTitleSignOut = "GooglePlusSignOutDialog";
				confirmationTitleSignIn = "GooglePlusSignInDialog";
			}
			else
			{
				confirmationTitleSignOut = "GameCircleSignOutDialog";
				confirmationTitleSignIn = "GameCircleSignInDialog";
			}
			
			if( PlatformTools.Instance.GetSignedIn() )
			{
				// Here SignOutButton is the second label and the callback acts only on 1. In the
				// sign-in case SignInButton is the first label and the callback acts only on 0.
				// Any other value just closes.
				Singleton<UIManager>.Instance.ShowDialog( Localization.Localize( confirmationTitleSignOut ), Localization.Localize( "CancelButton" ), Localization.Localize( "SignOutButton" ),
					null,
					( action => { if( action == 1 ) { PlatformTools.Instance.SignOut( ); } } ) );
			}
			else
			{
				Singleton<UIManager>.Instance.ShowDialog( Localization.Localize( confirmationTitleSignIn ), Localization.Localize( "SignInButton" ), Localization.Localize( "CancelButton" ),
					null,
					( action => { if( action == 0 ) { PlatformTools.Instance.SignIn( true ); } } ) );
			}
		}
		else if(value == 7) // show controller setup
		{
			GameObject setDialog = Singleton<UIManager>.Instance.SpawnPrefab( controllerSetupPrefab );
			UIDialogBox setDialogBoxParams = setDialog.GetComponent<UIDialogBox>();
			
			if(setDialogBoxParams != null)
			{
				Singleton<WindowManager>.Instance.ShowDialog(setDialogBoxParams);
			}
		}else if(value == 8)// show help
		{
			// Values 8 and 9 spawn the same prefab, and SpawnPrefab caches it, so both use one
			// instance and each overwrites the other's title and text.
			GameObject newDialog = Singleton<UIManager>.Instance.SpawnPrefab( UIhelp );
			newDialog.GetComponent<UIMoreDialog_help>().title.text = "帮助";
			newDialog.GetComponent<UIMoreDialog_help>().des.text = Localization.Localize("option_help_des");
			UIDialogBox newDialogBoxParams = newDialog.GetComponent<UIDialogBox>();

			Singleton<WindowManager>.Instance.ShowDialog( newDialogBoxParams );
		}
		else if(value == 9)// show about
		{
			GameObject newDialog = Singleton<UIManager>.Instance.SpawnPrefab( UIhelp );
			newDialog.GetComponent<UIMoreDialog_help>().title.text = "关于";
			newDialog.GetComponent<UIMoreDialog_help>().des.text = Localization.Localize("option_about_des");
			UIDialogBox newDialogBoxParams = newDialog.GetComponent<UIDialogBox>();
			
			Singleton<WindowManager>.Instance.ShowDialog( newDialogBoxParams );
		}
	}	
}
