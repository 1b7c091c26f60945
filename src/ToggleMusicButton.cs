/*
 * Binds the toggle to the saved music setting, and each click also toggles the music controller.
 */
using UnityEngine;

public class ToggleMusicButton : ToggleButton 
{
    protected override bool GetOn()
    {
        return InventoryManager.Instance.GetMusicOn();
    }

    protected override void SetOn(bool on)
    {
        InventoryManager.Instance.SetMusicOn(on);
        MusicController.Instance.ToggleMusic();
    }
}
