// Replacement for the NGUI UI kit's inventory example (the kit cannot be had): a slot on the screen that
// shows an item, and swaps it with the item held on the cursor when clicked.
using UnityEngine;

public abstract class UIItemSlot : MonoBehaviour
{
    /// <summary>The item held on the cursor, picked up from or dropped into a slot.</summary>
    public static InvGameItem draggedItem;

    /// <summary>The item the slot shows, refreshed every frame.</summary>
    public InvGameItem shownItem;

    protected abstract InvGameItem observedItem { get; }

    protected abstract InvGameItem Replace(InvGameItem item);

    void Update()
    {
        shownItem = observedItem;
    }

    void OnClick()
    {
        draggedItem = Replace(draggedItem);
    }
}
