/*
 * Binds the toggle to the saved sound setting, and each click also toggles the audio manager's
 * sound.
 */
using UnityEngine;

public class ToggleSFXButton : ToggleButton 
{
    protected override bool GetOn()
    {
        return InventoryManager.Instance.GetSoundOn();
    }

    protected override void SetOn(bool on)
    {
        InventoryManager.Instance.SetSoundOn(on);
        AudioManager.Instance.ToggleSound();
    }
}
