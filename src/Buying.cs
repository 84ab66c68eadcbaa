using UnityEngine;



/// <summary>
/// Purchase reward. Each AddItem call grants one unit: 5 Max, 10 Energy, 10 Hungry and 1 Sleep
/// potion. The item names are passed as they stand.
/// </summary>
public class Buying : MonoBehaviour
{
    void Start()
    { }
    public void BuyGame()
    {
        Buyui();
    }
    /// <summary>
    /// Each BuyGame call adds the full set again.
    /// </summary>
    void Buyui()
    {

        MaxPotions();
        Energy();
        Food();
        SleepPotions();
    }
    void SleepPotions()
    {
        Managers.Inventory.AddItem("Food-potions-4-Sleep-Potion");
    }
    void MaxPotions()
    {
        Managers.Inventory.AddItem("Food-potions-3-Max-Potion");
        Managers.Inventory.AddItem("Food-potions-3-Max-Potion");
        Managers.Inventory.AddItem("Food-potions-3-Max-Potion");
        Managers.Inventory.AddItem("Food-potions-3-Max-Potion");
        Managers.Inventory.AddItem("Food-potions-3-Max-Potion");
    }

    void Energy()
    {
        Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
        Managers.Inventory.AddItem("Food-potions-1-Energy-Potion");
    }
    void Food()
    {
        Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
        Managers.Inventory.AddItem("Food-potions-2-Hungry-Potion");
    }
}
