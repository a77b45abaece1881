// Replacement for the NGUI UI kit's inventory example (the kit cannot be had): one item of a kind.
public class InvGameItem
{
    /// <summary>Twelve grades, worst first: the equip scripts draw one of exactly 12.</summary>
    public enum Quality
    {
        Broken,
        Cracked,
        Worn,
        Plain,
        Common,
        Sturdy,
        Fine,
        Superior,
        Rare,
        Exotic,
        Heroic,
        Legendary,
    }

    public int id;
    public InvBaseItem baseItem;
    public Quality quality;
    public int itemLevel;

    public InvGameItem(int id, InvBaseItem baseItem)
    {
        this.id = id;
        this.baseItem = baseItem;
    }
}
