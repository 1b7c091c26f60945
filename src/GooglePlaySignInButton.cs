/*
 * Shows a sign-in button only on the Google Play billing platform while the player is signed out.
 * Update re-checks sign-in at most once a second and hides the button once the player is signed
 * in. A click opens a dialog, and a dialog value of 0 starts sign-in.
 */
using UnityEngine;

public class GooglePlaySignInButton : MonoBehaviour {
    float nextCheckTime;

	// Use this for initialization
	void Awake () {
        bool active = false;

        if (Unibiller.BillingPlatform == Unibill.Impl.BillingPlatform.GooglePlay)
        {
            active = !PlatformTools.Instance.GetSignedIn();
        }

        gameObject.SetActive(active);
	}
	
	// Update is called once per frame
	void Update () {
        // nextCheckTime starts at 0, so the first Update checks at once.
        if (Time.time > nextCheckTime)
        {
            this.active = !PlatformTools.Instance.GetSignedIn();

            if (this.active)
            {
                nextCheckTime = Time.time + 1;
            }
            else
            {
                gameObject.SetActive(this.active);
            }
        }
	}

	void OnClick() 
    {
        if (!Singleton<ClickFocusManager>.Instance.ProposeClick(gameObject.collider))
        {
            return;
        }

        Singleton<UIManager>.Instance.ShowDialog("PushGoogleLogin", "AcceptButton", null, null,
            delegate(int dialogValue)
            {
                if (dialogValue == 0)
                {
                    PlatformTools.Instance.SignIn(true);
                }
            }
        );
    }
}
