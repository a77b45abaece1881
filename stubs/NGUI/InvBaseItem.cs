// Replacement for the NGUI UI kit's inventory example (the kit cannot be had): the kind of an item.
public class InvBaseItem
{
    /// <summary>Where on the character an item is worn.</summary>
    public enum Slot
    {
        None,
        Weapon,
        Shield,
        Body,
        Hands,
        Feet,
    }

    public int id;
    public Slot slot;
    public int minItemLevel;
    public int maxItemLevel;
}
