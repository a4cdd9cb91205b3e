// Stand-in for the example inventory that ships with the UI library (used by EquipItems and
// EquipRandomItem): a database of base items, game items with quality and level, and equipment
// that keeps one item per slot.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot
	{
		None,
		Weapon,
		Shield,
		Body,
		Shoulder,
		Bracers,
		Boots,
		Trinket,
	}

	// Identifier inside its database (the low 16 bits of a full item ID).
	public int id16;
	public string name;
	public Slot slot = Slot.None;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvGameItem
{
	// Twelve grades, 0 to 11.
	public enum Quality
	{
		Broken,
		Poor,
		Worn,
		Common,
		Fine,
		Good,
		Superior,
		Rare,
		Exceptional,
		Epic,
		Legendary,
		Mythic,
	}

	public int id;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Common;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem bi)
	{
		this.id = id;
		baseItem = bi;
	}
}

public class InvDatabase : MonoBehaviour
{
	static List<InvDatabase> registry = new List<InvDatabase>();

	public int databaseID;
	public List<InvBaseItem> items = new List<InvBaseItem>();

	// The live databases in the scene; destroyed ones are dropped.
	public static InvDatabase[] list
	{
		get
		{
			registry.RemoveAll(d => d == null);
			return registry.ToArray();
		}
	}

	void Awake()
	{
		if (!registry.Contains(this)) registry.Add(this);
	}

	// id32 = (databaseID << 16) + id16. Null when unknown.
	public static InvBaseItem FindByID(int id32)
	{
		int dbID = id32 >> 16;
		int id16 = id32 & 0xFFFF;

		foreach (InvDatabase db in list)
		{
			if (db.databaseID != dbID) continue;

			foreach (InvBaseItem item in db.items)
			{
				if (item.id16 == id16) return item;
			}
		}
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	// One entry per InvBaseItem.Slot value, indexed by the slot.
	public InvGameItem[] equippedItems = new InvGameItem[System.Enum.GetValues(typeof(InvBaseItem.Slot)).Length];

	// Puts the item in its base item's slot and returns the item it replaced. An item without
	// a slot is not equipped and is returned.
	public InvGameItem Equip(InvGameItem item)
	{
		if (item.baseItem.slot == InvBaseItem.Slot.None) return item;

		int index = (int)item.baseItem.slot;
		InvGameItem previous = equippedItems[index];
		equippedItems[index] = item;
		return previous;
	}
}
