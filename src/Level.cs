/*
 * Groups a level's id, experience and coins with its items, starting from an empty list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level  {

    public Level(int id, int xp, int coins)
    {
        Id = id;
        Xp = xp;
        Coins = coins;
        Items = new List<Item>();
    }

    public int Id { get; set; }
    public int Xp { get; set; }
    public int Coins { get; set; }
    public List<Item> Items { get; set; }

    /// <summary>
    /// The new item keeps price and unlock level 0.
    /// </summary>
    public void AddItem(string id, string title)
    {
        Items.Add(new Item(id, title));
    }
}
