/*
 * A component holding a single item id, show_itemID, and nothing else.
 */
using UnityEngine;

public class ShowitemFH : MonoBehaviour
{
	public int show_itemID;
}
