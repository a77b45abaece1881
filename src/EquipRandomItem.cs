using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Example script showing how to create a random item and add it to the inventory.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Only the first database is used. An empty InvDatabase.list makes this index throw.
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		int qualityCount = 12;
		// Gives an index from 0 to Count - 1, which is then passed as the item ID.
		int id = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[id];
		InvGameItem item = new InvGameItem(id, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
