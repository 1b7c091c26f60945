/*
 * Binds the toggle to the inventory's checkpoints setting, which is read on enable and written on
 * each click.
 */
using UnityEngine;

public class ToggleHardcoreModeButton : ToggleButton 
{
    protected override bool GetOn()
    {
        return InventoryManager.Instance.GetCheckpointsOn();
    }

    protected override void SetOn(bool on)
    {
        InventoryManager.Instance.SetCheckpointsOn(on);
    }
}
