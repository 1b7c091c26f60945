/*
 * Dialog that, on closing, opens another dialog when the close value equals showOnAcceptValue.
 */
using UnityEngine;

public class UIShowDialogBox : UIDialogBox 
{
	public GameObject dialogToShow;
	public int showOnAcceptValue;

	/// <summary>
	/// The base CloseWithValue is not called. A match spawns the cached dialog prefab and shows it;
	/// any other value does nothing.
	/// </summary>
	protected override void CloseWithValue( int value )
	{
		if( value == showOnAcceptValue )
		{
			GameObject newDialog = Singleton<UIManager>.Instance.SpawnPrefab( dialogToShow );
			UIDialogBox newDialogBoxParams = newDialog.GetComponent<UIDialogBox>();

			Logger.Assert( newDialogBoxParams != null, "Attempting to spawn dialog without UIDialogBox in root! (" + dialogToShow.name + ")" );

			Singleton<WindowManager>.Instance.ShowDialog( newDialogBoxParams );
		}
	}
}
