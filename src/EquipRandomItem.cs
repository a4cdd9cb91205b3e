/*
 * On click, picks a random entry from the first item database's list, rolls its quality and level,
 * and equips it on the assigned equipment.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;
		int maxID = 12;

		int index = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[index];
		// The position in the list is passed as the item's ID.
		InvGameItem item = new InvGameItem(index, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, maxID);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
