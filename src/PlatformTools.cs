using UnityEngine;

/// <summary>
/// The game's side of the device platform. The services behind it (sign-in, the achievements
/// board, the offer wall, the social pages) are not on this machine: plain stand-ins answer for
/// them, and the offer wall never has points to give.
/// </summary>
public class PlatformTools : Singleton<PlatformTools>
{
	const string USER_ID_KEY = "PlatformUserID";

	bool signedIn;

	/// <summary>
	/// The id saved by SaveUserID, else this device's id.
	/// </summary>
	public string GetUserID()
	{
		return PlayerPrefs.GetString(USER_ID_KEY, SystemInfo.deviceUniqueIdentifier);
	}

	public void SaveUserID(string userID)
	{
		PlayerPrefs.SetString(USER_ID_KEY, userID);
		PlayerPrefs.Save();
	}

	public string GetLocale()
	{
		return "zh";
	}

	public bool IsTV()
	{
		return false;
	}

	public void OpenURL(string url)
	{
		Application.OpenURL(url);
	}

	public bool GetSignedIn()
	{
		return signedIn;
	}

	public void SignIn(bool userInitiated)
	{
		signedIn = true;
	}

	public void SignOut()
	{
		signedIn = false;
	}

	public void ShowAchievements()
	{
		Logger.Log("No achievements board on this platform");
	}

	public void ShowFreeOffers()
	{
		Logger.Log("No offer wall on this platform");
	}

	public void RefreshEarnedPoints()
	{
		Logger.Log("No offer wall on this platform");
	}

	/// <summary>
	/// The points earned on the offer wall since the last call, which FreeOffersManager turns into
	/// coins: none here.
	/// </summary>
	public int TakeEarnedPoints()
	{
		return 0;
	}

	public void FacebookLike()
	{
		Logger.Log("No Facebook on this platform");
	}

	public void TwitterFollow()
	{
		Logger.Log("No Twitter on this platform");
	}

	public void GooglePlus1()
	{
		Logger.Log("No Google+ on this platform");
	}
}
