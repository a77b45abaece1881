// Replacement for the NGUI UI kit's inventory example (the kit cannot be had): what a character wears.
using System.Collections.Generic;
using UnityEngine;

public class InvEquipment : MonoBehaviour
{
    readonly Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

    /// <summary>Puts the item in its base item's slot and returns what was there.</summary>
    public InvGameItem Equip(InvGameItem item)
    {
        return Replace(item.baseItem.slot, item);
    }

    /// <summary>
    /// Puts the item (or nothing) in the slot and returns what was there; an item of another slot's
    /// kind is handed back and the slot stays as it is.
    /// </summary>
    public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
    {
        if (item != null && item.baseItem.slot != slot) return item;
        InvGameItem previous = GetItem(slot);
        mItems[slot] = item;
        return previous;
    }

    public InvGameItem GetItem(InvBaseItem.Slot slot)
    {
        InvGameItem item;
        return mItems.TryGetValue(slot, out item) ? item : null;
    }
}
