/*
 * Grants a fixed bundle of potions to the inventory. The public BuyGame entry calls Buyui, which
 * adds Max, Energy, Hungry and Sleep potions in that order through Managers.Inventory.AddItem. The
 * quantity of each potion comes only from how many times its id is passed, so every call grants
 * the whole bundle again; nothing in this class records an earlier grant.
 */
using UnityEngine;



/// <summary>
/// Purchase reward. Each AddItem call grants one unit: 5 Max, 10 Energy, 10 Hungry and 1 Sleep
/// potion, under the potions' food ids.
/// </summary>
public class Buying : MonoBehaviour
{
    void Start()
    { }
    /// <summary>
    /// Public entry point with no arguments and no return value; it only forwards to Buyui.
    /// </summary>
    public void BuyGame()
    {
        Buyui();
    }
    void Buyui()
    {

        MaxPotions();
        Energy();
        Food();
        SleepPotions();
    }
    void SleepPotions()
    {
        Managers.Inventory.AddItem("food-potions-4-Sleep-Potion");
    }
    void MaxPotions()
    {
        // One AddItem call is one unit. To change the amount granted, add or remove calls; each id
        // string must match the inventory's food id exactly.
        Managers.Inventory.AddItem("food-potions-3-Max-Potion");
        Managers.Inventory.AddItem("food-potions-3-Max-Potion");
        Managers.Inventory.AddItem("food-potions-3-Max-Potion");
        Managers.Inventory.AddItem("food-potions-3-Max-Potion");
        Managers.Inventory.AddItem("food-potions-3-Max-Potion");
    }

    void Energy()
    {
        Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("food-potions-1-Energy-Potion");
    }
    void Food()
    {
        Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("food-potions-2-Hungry-Potion");
    }
}
