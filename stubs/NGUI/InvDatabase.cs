// Replacement for the NGUI UI kit's inventory example (the kit cannot be had): a database of item kinds.
using System.Collections.Generic;
using UnityEngine;

public class InvDatabase : MonoBehaviour
{
    /// <summary>Every database of the loaded level, in the order they woke.</summary>
    public static List<InvDatabase> list = new List<InvDatabase>();

    public List<InvBaseItem> items = new List<InvBaseItem>();

    void Awake()
    {
        list.Add(this);
    }

    void OnDestroy()
    {
        list.Remove(this);
    }

    /// <summary>The item kind with this id in any database; null when none has it.</summary>
    public static InvBaseItem FindByID(int id)
    {
        foreach (InvDatabase database in list)
        {
            InvBaseItem item = database.items.Find(i => i.id == id);
            if (item != null) return item;
        }
        return null;
    }
}
