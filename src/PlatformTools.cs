using UnityEngine;

public class PlatformTools : Singleton<PlatformTools>
{
	public string GetUserID()
	{
		throw new System.NotImplementedException();
	}

	public void SaveUserID(string userID)
	{
		throw new System.NotImplementedException();
	}

	public string GetLocale()
	{
		throw new System.NotImplementedException();
	}

	public bool IsTV()
	{
		throw new System.NotImplementedException();
	}

	public void OpenURL(string url)
	{
		Application.OpenURL(url);
	}

	public bool GetSignedIn()
	{
		throw new System.NotImplementedException();
	}

	public void SignIn(bool userInitiated)
	{
		throw new System.NotImplementedException();
	}

	public void SignOut()
	{
		throw new System.NotImplementedException();
	}

	public void ShowAchievements()
	{
		throw new System.NotImplementedException();
	}

	public void ShowFreeOffers()
	{
		throw new System.NotImplementedException();
	}

	public void RefreshEarnedPoints()
	{
		throw new System.NotImplementedException();
	}

	public void FacebookLike()
	{
		throw new System.NotImplementedException();
	}

	public void TwitterFollow()
	{
		throw new System.NotImplementedException();
	}

	public void GooglePlus1()
	{
		throw new System.NotImplementedException();
	}
}
