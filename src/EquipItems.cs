using UnityEngine;

/// <summary>
/// This example script demonstrates how to add a list of items to equip onto an object.
/// It's most often used for testing purposes.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	/// <summary>
	/// Runs once: the script removes itself at the end, even when the list is empty.
	/// </summary>
	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			// Adds InvEquipment when absent, so equipping always has a target.
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();
			// Quality is drawn from 0 to 11, because integer Random.Range excludes the upper
			// bound.
			int maxID = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				// Unknown IDs log a warning and are skipped; the rest still equip.
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);
					item.quality = (InvGameItem.Quality)Random.Range(0, maxID);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}

		// We're done, so might as well delete this script
		Destroy(this);
	}
}
