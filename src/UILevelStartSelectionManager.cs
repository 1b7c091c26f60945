/*
 * Keeps a single selected crest. Locked crests are ignored, and choosing a different crest
 * deselects the one selected before it. Choosing the current crest again runs SelectObject again.
 */
using UnityEngine;

public class UILevelStartSelectionManager : MonoBehaviour {
	
	private UILevelStartSelection current;
	private UILevelStartSelection previous;

	public void UpdateSelected(UILevelStartSelection selected)
	{
		if(selected.Unlocked)
		{
			if(current != selected)
			{
				if(current != null)
				{
					previous = current;
				}
				
				if(previous != null)
				{
					previous.Deselect();
				}				
			}
		
			current = selected;
		
			current.SelectObject();
			
		}
		
	}
}
