/*
 * A notice dialog that saves its scrollbar colours on Start and sets its accept label from the
 * localized "gonggaodes" text.
 */
using UnityEngine;

public class UIgamegonggaoScreen : UIDialogBox
{
	public static FriendsScreenManager intance;
	public UIScrollBar sbarFram;
	public UISprite sbarkuang;
	public UISprite sbar;
	public UILabel accept;
	
	private Color sbarframc;
	private Color sbarc;
	private float sbarvalue;
	private float sbarsale;
	private float sbarvalue1;
	private float sbarsale1;
	void Start ()
	{
		sbarc=sbar.color;
		sbarframc=sbarkuang.color;
		accept.text=Localization.Localize("gonggaodes");
	}
	
	/// <summary>
	/// This override is empty, so closing with a value runs no code of this class.
	/// </summary>
	protected override void CloseWithValue(int value)
	{
	}
}
