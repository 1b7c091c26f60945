/*
 * Pauses the game while shown, displaying a texture chosen by index with localized speech and hint
 * text.
 */
using UnityEngine;
using System.Collections.Generic;
public class boxScreen_slobj : UIDialogBox
{
	public UITexture mainTexture;
	public GameObject saytext;
	public UILabel showLearntext;
	public UISprite modesprite;
	public List<Texture> textureList=new List<Texture>();
	void Start()
	{

	}
	public void setTexture(int nowtexture,string say,string show,string spritename)
	{
		// `nowtexture` must be a valid index into `textureList`.
		mainTexture.mainTexture=textureList[nowtexture];
		saytext.GetComponent<WenZiShuChu>().m_JieShuoNeiRong=Localization.Localize(say);
		showLearntext.text=Localization.Localize(show);
		modesprite.spriteName=spritename;
	}
	void OnEnable()
	{
		Time.timeScale=0;
	}
	void OnDisable()
	{
		// This resets the scale to 1 whatever it was before opening.
		Time.timeScale=1;
	}
	public override void Accept(int value)
	{
		// Every button value is forwarded as 0.
		base.Accept(0);
	}
	protected override void CloseWithValue(int value)
	{
	}
}
