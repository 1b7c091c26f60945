using UnityEngine;


/// <summary>
/// Base on/off button; subclasses supply the stored value through GetOn and SetOn.
/// </summary>
public class ToggleButton : MonoBehaviour {
	
	public UILabel label;
	public UISprite sprite;
	
	public string spriteOnName;
	public string spriteOffName;
	
	bool turnedOn;
	
	int spriteWidth;
	int spriteHeight;

	// Determine if the toggle is on
	virtual protected bool GetOn() {
		
		return false;
		
	}
	
	// Set the toggle on/off
	virtual protected void SetOn(bool on) {
		
	}
	
	/// <summary>
	/// Keeps the sprite's authored size so each sprite swap is fitted to the same box.
	/// </summary>
	void Awake() {
		if (sprite != null){
			spriteWidth = sprite.width;
			spriteHeight = sprite.height;
		}
	}
	
	/// <summary>
	/// Re-read on every enable so the art matches the stored setting.
	/// </summary>
	void OnEnable() {
		turnedOn = GetOn();
		Logger.Log("on enable " + turnedOn);
		UpdateButtonArt(turnedOn);
	}
	
	void OnClick() {
		
		// Ignored if the click-focus manager turns it down, so no state is changed.
		if (!ClickFocusManager.Instance.ProposeClick(gameObject.collider)) {
			return;
		}
		
		Logger.Log("on click");
		
		// toggle the on state and save it in the inventory
		turnedOn = !turnedOn;
		
		Logger.Log("set to " + turnedOn);
		
		SetOn(turnedOn);
		
		UpdateButtonArt(turnedOn);
		
	}
	
	void UpdateButtonArt(bool on) {
		
		Logger.Log("update button art to " + on);
		
		string spriteName;
		
		// set the text and the sprite
		if (on) {
			label.text = Localization.Localize("On");
			spriteName = spriteOnName;
		} else {
			label.text = Localization.Localize("Off");
			spriteName = spriteOffName;
		}
		
		if (sprite) {
			sprite.spriteName = spriteName;
			Utils.FitSprite(sprite, spriteWidth, spriteHeight);
		}
		
	}
	
}
