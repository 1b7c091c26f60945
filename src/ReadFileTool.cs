using UnityEngine;

public static class ReadFileTool 
{
	public static T[] AddressToClasses<T>(string address)
	{
		throw new System.NotImplementedException();
	}

	public static T[] AddressToClasses_ZiKu<T>(string address)
	{
		throw new System.NotImplementedException();
	}

	public static T[] AddressToClasses_CommSetting<T>(string address)
	{
		throw new System.NotImplementedException();
	}

	public static T[] AddressToClasses_Goods<T>(string address)
	{
		throw new System.NotImplementedException();
	}
}
