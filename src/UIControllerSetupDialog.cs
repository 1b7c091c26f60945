/*
 * Rebinds controller buttons for configurable actions. Each action's button registers itself, and
 * ListenForKey arms listening for one action. Update polls for a joystick button or arrow key and
 * compares it with the other actions' mappings. On a clash it marks the clashing buttons and plays
 * the conflict sound. Otherwise it saves the mapping. Accept(0) clears every mapping to null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIControllerSetupDialog : UIDialogBox
{
	public AudioSet confirmSFX;
	public AudioSet conflictSFX;
	
	/// <summary>
	/// Every ConfigurableKey must be registered here before Update or ListenForKey looks it up, or
	/// the dictionary lookup throws.
	/// </summary>
	private Dictionary<InventoryManager.ConfigurableKey, ControllerKeySetupButton> keyButtonMap = new Dictionary<InventoryManager.ConfigurableKey, ControllerKeySetupButton>();
	
	private InventoryManager.ConfigurableKey currentlyListeningKey;
	private bool currentlyListening = false;
	
	public void RegisterButton(ControllerKeySetupButton button, InventoryManager.ConfigurableKey key)
	{
		keyButtonMap[key] = button;
	}
	
	public void ListenForKey(InventoryManager.ConfigurableKey key)
	{
		// While listening, choosing the same action again cancels. Choosing another action
		// switches to it. Either way the previous button is reset with Finished.
		if (currentlyListening)
		{
			keyButtonMap[currentlyListeningKey].Finished();
			
			if (currentlyListeningKey == key)
			{
				currentlyListening = false;
			}
			else
			{
				currentlyListeningKey = key;
			}
		}
		else
		{
			currentlyListeningKey = key;
			currentlyListening = true;
		}
	}
	
	public override void Accept(int value)
	{
		if (value == 0)
		{
			//reset to defaults
			string[] keys = Enum.GetNames(typeof(InventoryManager.ConfigurableKey)); 
			
			// Casting the loop index to the enum assumes the key values run from zero without
			// gaps.
			for (int i=0,ii=keys.Length; i<ii; i++)
			{
				Singleton<InventoryManager>.Instance.SetControllerMapping((InventoryManager.ConfigurableKey)i, null);
			}
		}
	}
	
	#region listening
	
	void Update () {
		
		if (currentlyListening)
		{
			string key = ListenForKeys();
		
			if (key != null)
			{
				bool conflict = false;
				
				string[] keys = Enum.GetNames(typeof(InventoryManager.ConfigurableKey)); 
			
				// Every other action's button is refreshed on each detected key, so old conflict
				// marks clear once they no longer apply.
				for (int i=0, ii=keys.Length; i<ii; i++)
				{
					InventoryManager.ConfigurableKey k = (InventoryManager.ConfigurableKey)i;
					
					//skip myself
					if (k != currentlyListeningKey)
					{
						if (key.Equals(Singleton<InventoryManager>.Instance.GetControllerMapping(k)))
						{
							conflict = true;
							keyButtonMap[k].Conflict();
						}
						else
						{
							keyButtonMap[k].Finished();
						}
					}
				}
			
				if (conflict)
				{
					keyButtonMap[currentlyListeningKey].Conflict();
					conflictSFX.Play();
				}
				else
				{
					Singleton<InventoryManager>.Instance.SetControllerMapping(currentlyListeningKey, key);
					keyButtonMap[currentlyListeningKey].Finished();
					confirmSFX.Play();
				}
				// Listening ends even after a conflict, so the action must be chosen again to
				// retry.
				currentlyListening = false;
			}
		}
	}
	
	private string ListenForKeys()
	{
		string  foundKey = null;
		
		if (Input.anyKeyDown)
		{
			// Joystick buttons 0–19 are checked first and the lowest pressed index wins. Arrow
			// keys are checked only when no joystick button was pressed.
			for (int i=0; i<20; i++)
			{
				string key = "joystick button " + i;
				
				if (Input.GetKeyDown(key))
				{
					foundKey = key;
					break;
				}
			}
			
			if (foundKey == null)
			{
				if (Input.GetKeyDown("up"))
				{
					foundKey = "up";
				}
			 	else if (Input.GetKeyDown("down"))
				{
					foundKey = "down";
				}
				else if (Input.GetKeyDown("left"))
				{
					foundKey = "left";
				}
				else if (Input.GetKeyDown("right"))
				{
					foundKey = "right";
				}
			}
		}

		if (foundKey != null)
		{
			Logger.Log("Key: " + foundKey);
		}
		
		return foundKey;
	}
	#endregion
}
