/*
 * Tests the inventory scripts against a small item database: EquipItems equips items by id once,
 * EquipRandomItem equips a random item on a click, and UIEquipmentSlot shows an equipped item and
 * swaps it with the item held on the cursor. Database() loads level 1 and adds two base items: id
 * 1, a weapon with item levels 5 to 10, and id 2, a body item. The equipped items and
 * UIItemSlot.draggedItem carry the results between the calls.
 */
using System;
using System.IO;
using UnityEngine;
using UnityHost;
using Xunit;

public class InventoryTests
{
    static InvDatabase Database()
    {
        Runner.Load(1);
        InvDatabase database = new GameObject("Database").AddComponent<InvDatabase>();
        // Item levels 5 to 10 bound the rolled itemLevel that the tests check.
        database.items.Add(new InvBaseItem { id = 1, slot = InvBaseItem.Slot.Weapon, minItemLevel = 5, maxItemLevel = 10 });
        database.items.Add(new InvBaseItem { id = 2, slot = InvBaseItem.Slot.Body });
        return database;
    }

    [Fact]
    public void EquipItemsEquipsTheListedIdsWarnsOnAnUnknownOneAndRemovesItself()
    {
        InvDatabase database = Database();
        GameObject hero = new GameObject("Hero");
        hero.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 99 };
        // Debug writes warnings to Console.Error, so the stream is captured for one frame to read
        // the warning for id 99, then put back in the finally block, so later output still reaches
        // standard error even if the step throws.
        TextWriter console = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try { Runner.Step(0.02f); } finally { Console.SetError(console); }
        InvEquipment equipment = hero.GetComponent<InvEquipment>();
        InvGameItem weapon = equipment.GetItem(InvBaseItem.Slot.Weapon);
        Assert.Same(database.items[0], weapon.baseItem);
        Assert.InRange(weapon.itemLevel, 5, 10);
        // The rolled quality must be one of the enum's defined values.
        Assert.True(Enum.IsDefined(weapon.quality));
        Assert.Same(database.items[1], equipment.GetItem(InvBaseItem.Slot.Body).baseItem);
        Assert.Contains("Can't resolve the item ID of 99", log.ToString());
        // After its one frame, EquipItems has removed itself from the hero.
        Assert.Null(hero.GetComponent<EquipItems>());
    }

    [Fact]
    public void EquipItemsWithoutIdsOnlyRemovesItself()
    {
        Database();
        GameObject hero = new GameObject("Hero");
        hero.AddComponent<EquipItems>();
        Runner.Step(0.02f);
        Assert.Null(hero.GetComponent<EquipItems>());
        // With no ids, no InvEquipment is added either.
        Assert.Null(hero.GetComponent<InvEquipment>());
    }

    [Fact]
    public void EquipRandomItemEquipsAnItemOfTheLoadedLevelsDatabaseOnAClick()
    {
        // A first level's database keeps only the body item. The second database, built after
        // loading again, keeps only the weapon, so a weapon on the hero shows the click used the
        // database of the level loaded last.
        Database().items.RemoveAt(0);
        Runner.Step(0.02f);
        InvDatabase database = Database();
        database.items.RemoveAt(1);
        InvEquipment equipment = new GameObject("Hero").AddComponent<InvEquipment>();
        GameObject button = new GameObject("Button");
        button.AddComponent<EquipRandomItem>().equipment = equipment;
        Runner.Step(0.02f);
        button.SendMessage("OnClick");
        InvGameItem item = equipment.GetItem(InvBaseItem.Slot.Weapon);
        Assert.Same(database.items[0], item.baseItem);
        Assert.InRange(item.itemLevel, 5, 10);
    }

    [Fact]
    public void EquipRandomItemWithoutEquipmentDoesNothing()
    {
        Database();
        InvEquipment equipment = new GameObject("Hero").AddComponent<InvEquipment>();
        GameObject button = new GameObject("Button");
        button.AddComponent<EquipRandomItem>();
        Runner.Step(0.02f);
        button.SendMessage("OnClick");
        // With no equipment set, the click equips nothing, even though a hero with InvEquipment
        // exists in the scene.
        Assert.Null(equipment.GetItem(InvBaseItem.Slot.Weapon));
        Assert.Null(equipment.GetItem(InvBaseItem.Slot.Body));
    }

    /// <summary>A hero who wears the sword, and the hero's weapon slot on the screen.</summary>
    static UIEquipmentSlot WeaponSlot(InvGameItem sword)
    {
        InvEquipment equipment = new GameObject("Hero").AddComponent<InvEquipment>();
        equipment.Equip(sword);
        UIEquipmentSlot slot = new GameObject("Weapon Slot").AddComponent<UIEquipmentSlot>();
        slot.equipment = equipment;
        slot.slot = InvBaseItem.Slot.Weapon;
        return slot;
    }

    [Fact]
    public void UIEquipmentSlotShowsItsSlotAndSwapsTheHeldItemOnAClick()
    {
        InvDatabase database = Database();
        // Both items use base item 1, so either one fits the weapon slot.
        InvGameItem sword = new InvGameItem(1, database.items[0]), axe = new InvGameItem(1, database.items[0]);
        UIEquipmentSlot slot = WeaponSlot(sword);
        Runner.Step(0.02f);
        // The slot shows the worn sword after one frame.
        Assert.Same(sword, slot.shownItem);
        UIItemSlot.draggedItem = axe;
        slot.gameObject.SendMessage("OnClick");
        Assert.Same(axe, slot.equipment.GetItem(InvBaseItem.Slot.Weapon));
        // The click swaps the items: the held axe goes on and the sword moves onto the cursor,
        // while the slot shows the axe only after the next frame.
        Assert.Same(sword, UIItemSlot.draggedItem);
        Runner.Step(0.02f);
        Assert.Same(axe, slot.shownItem);
    }

    [Fact]
    public void UIEquipmentSlotKeepsAnItemOfAnotherKindOnTheCursor()
    {
        InvDatabase database = Database();
        // The mail is built on the body base item, so the weapon slot refuses it.
        InvGameItem sword = new InvGameItem(1, database.items[0]), mail = new InvGameItem(2, database.items[1]);
        UIEquipmentSlot slot = WeaponSlot(sword);
        UIItemSlot.draggedItem = mail;
        slot.gameObject.SendMessage("OnClick");
        Assert.Same(sword, slot.equipment.GetItem(InvBaseItem.Slot.Weapon));
        Assert.Same(mail, UIItemSlot.draggedItem);
    }

    [Fact]
    public void UIEquipmentSlotWithoutEquipmentHandsTheHeldItemBack()
    {
        InvDatabase database = Database();
        UIEquipmentSlot slot = new GameObject("Weapon Slot").AddComponent<UIEquipmentSlot>();
        InvGameItem axe = new InvGameItem(1, database.items[0]);
        UIItemSlot.draggedItem = axe;
        slot.gameObject.SendMessage("OnClick");
        Runner.Step(0.02f);
        // A slot without equipment leaves the held item on the cursor and shows nothing.
        Assert.Same(axe, UIItemSlot.draggedItem);
        Assert.Null(slot.shownItem);
    }
}
