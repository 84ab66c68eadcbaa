/*
 * Checks the supermarket, the inventory and feeding through Managers.FoodShelf, Managers.Inventory
 * and the player's eat need. Each goToShleft call chooses a category and fills three rows of slots
 * with textures, prices and restore labels. Tapped foods cost coins and go into the saved
 * inventory, which the kitchen plates show three at a time. Feeding drags a plate up, releases it
 * and reports it touching the eat collider; the need then rises and the plate refills from the
 * inventory. The saved inventory is one PlayerPrefs string of item IDs and counts separated by
 * stars.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FoodTests : GameTest
{
    FoodShelfManager Shelves => Managers.FoodShelf;
    InventoryManager Inventory => Managers.Inventory;

    /// <summary>
    /// A slot with no texture gives null instead of throwing.
    /// </summary>
    static string Texture(GameObject g) => g.GetComponent<Renderer>().material.mainTexture?.name;
    static bool Shown(GameObject g) => g.GetComponent<MeshRenderer>().enabled;

    [Fact]
    public void EachShelfShowsItsCategoryWithPricesAndRestores()
    {
        StartGame();
        Managers.Room.goToSupermarket();
        Shelves.goToShleft3();
        Assert.Equal("Fast Food", Shelves.FoodTypeDisplay.text);
        // Shelf 3 holds fast food. Slot IDs follow the pattern food-category-number-name.
        Assert.Equal(new[] { "food-fast-food-1-Burger", "food-fast-food-2-Pizza", "food-fast-food-3-Hot-Dog" }, Shelves.foodShelf1.Select(Texture));
        Assert.Equal("food-fast-food-6-Sandwich", Shelves.foodShelf2[2].GetComponent<BuyFood>().food.ID);
        // Each slot has its own price and restore label; for example, the second slot of row one
        // costs 12 and restores 20%.
        Assert.Equal(("12", "+20%"), (Shelves.shelf1Price2.text, Shelves.shelf1Restors2.text));
        Assert.Equal(("16", "+30%"), (Shelves.shelf3Price1.text, Shelves.shelf3Restors3.text));
        // From shelf 3, Next gives Fruits; two steps back give Drinks.
        Shelves.NextShelf();
        Assert.Equal("Fruits", Shelves.FoodTypeDisplay.text);
        Shelves.PreviousShelf();
        Shelves.PreviousShelf();
        Assert.Equal("Drinks", Shelves.FoodTypeDisplay.text);
        Assert.All(Shelves.foodShelf1.Concat(Shelves.foodShelf2).Concat(Shelves.foodShelf3), g => Assert.True(Shown(g)));
    }

    [Fact]
    public void ThePotionShelfHidesTheLabelsAndLeavesNoOtherFoodInView()
    {
        StartGame();
        Managers.Room.goToSupermarket();
        Shelves.goToShleft7();
        Engine.Run(0.5f);
        Assert.Equal("Potions", Shelves.FoodTypeDisplay.text);
        // Potions fill only four slots, so some label objects are hidden. Going to shelf 1 shows
        // them again.
        Assert.False(Shelves.ShelfPrice2_2.activeSelf || Shelves.ShelfRestor2_2.activeSelf || Shelves.ShelfRestor3_1.activeSelf);
        GameObject[] slots = Shelves.foodShelf1.Concat(Shelves.foodShelf2).Concat(Shelves.foodShelf3).ToArray();
        Assert.Equal(new[] { "food-potions-1-Energy-Potion", "food-potions-2-Hungry-Potion", "food-potions-3-Max-Potion", "food-potions-4-Sleep-Potion" },
            slots.Where(Shown).Select(Texture));
        Shelves.goToShleft1();
        Assert.True(Shelves.ShelfRestor3_3.activeSelf);
    }

    [Fact]
    public void BuyingATappedFoodTakesItsPriceAndPutsItInTheInventoryAndCart()
    {
        PlayerPrefs.SetInt("coins", 20);
        StartGame();
        Managers.Room.goToSupermarket();
        Shelves.goToShleft5();                      // meals: 15 coins on the first shelf
        GameObject soup = Shelves.foodShelf1[0];
        Engine.Tap(soup);
        // 20 minus the soup's 15 leaves 5, which is saved to coins at once.
        Assert.Equal(5, Managers.Coin.value);
        Assert.Equal(5, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, Inventory.GetItemCount("food-meals-1-Soup"));
        Assert.Equal("food-meals-1-Soup", Texture(Assert.Single(Shelves.foodInCart)));
        Assert.Equal("MoneyIma", soup.GetComponent<BuyFood>().GlobalSource.clip.name);

        // A second tap with 5 coins buys nothing and plays the MoneyNema clip.
        Engine.Tap(soup);
        Assert.Equal(5, Managers.Coin.value);
        Assert.Equal(1, Inventory.GetItemCount("food-meals-1-Soup"));
        Assert.Equal("MoneyNema", soup.GetComponent<BuyFood>().GlobalSource.clip.name);
        Managers.Room.goToKitchen();
        // Leaving for the kitchen empties the cart.
        Assert.Empty(Shelves.foodInCart);
    }

    [Fact]
    public void TheTutorialAllowsOneBuyOnly()
    {
        StartGame(playedBefore: false);
        Managers.Room.goToSupermarket();
        Managers.Room.KujnaBiraj.SetActive(false);
        Shelves.goToShleft4();
        Engine.Tap(Shelves.foodShelf1[0]);
        Engine.Tap(Shelves.foodShelf1[1]);
        Assert.Equal(1, Inventory.GetItemCount("food-fruits-1-Apple"));
        Assert.Equal(0, Inventory.GetItemCount("food-fruits-2-Banana"));
        // The tutorial allows one purchase, so only the apple is bought and 44 coins remain.
        Assert.Equal(44, Managers.Coin.value);
    }

    [Fact]
    public void TheSavedInventoryFillsThePlatesWhichPageAndShowThePlusWhenEmpty()
    {
        // The string lists ID and count pairs, each part followed by a star.
        PlayerPrefs.SetString("_items", "food-fruits-1-Apple*2*food-meals-2-Spaghetti*1*food-drinks-1-Milk*3*food-desserts-1-Cake*1*");
        StartGame();
        Managers.Room.goToKitchen();
        GameObject[] plates = Inventory.foodContainers.Select(c => c.container).ToArray();
        // The three plates show the first three items. The cake stays in the saved string.
        Assert.Equal(new[] { "food-fruits-1-Apple", "food-meals-2-Spaghetti", "food-drinks-1-Milk" }, plates.Select(Texture));
        Assert.Equal(new[] { "2", "1", "3" }, Inventory.foodContainers.Select(c => c.count.text));
        Assert.Contains("food-desserts-1-Cake*1*", PlayerPrefs.GetString("_items"));

        // Moving right shifts the page by one item; moving left brings the apple back.
        Inventory.MoveFoodRight();
        Assert.Equal(new[] { "food-meals-2-Spaghetti", "food-drinks-1-Milk", "food-desserts-1-Cake" }, plates.Select(Texture));
        Inventory.MoveFoodLeft();
        Assert.Equal("food-fruits-1-Apple", Texture(plates[0]));
        Engine.Step();
        // The plus sign is hidden while the plates are shown and appears once they are hidden.
        Assert.False(Inventory.TanjiriPlus.activeSelf);

        Inventory.HideFoodContainers();
        Engine.Step();
        Assert.True(Inventory.TanjiriPlus.activeSelf);
    }

    void Feed(GameObject plate)
    {
        Engine.MouseDown(plate);
        Engine.Step();
        Engine.MouseMove(new Vector3(0, 1, 0));
        Engine.Step(3);
        Engine.MouseUp();
        Engine.Step();
        // The contact is reported as a Stay event.
        Engine.Contact(Managers.Player.eatCollider, plate, "Stay");
        Engine.Run(3);
    }

    [Fact]
    public void DraggingAPlateFoodToTheMouthFeedsThePetAndRefillsThePlate()
    {
        PlayerPrefs.SetString("_items", "food-meals-1-Soup*2*");
        StartGame();
        Managers.Player.eat.value = 40;
        Managers.Room.goToKitchen();
        GameObject plate = Inventory.foodContainers[0].container;
        Assert.Equal("2", Inventory.foodContainers[0].count.text);

        Feed(plate);
        // Eating starts a texture-offset animation on the right eye.
        Assert.True(GameObject.Find("RightEye").GetComponent<Rotatedesno>().materijal.offsets.ContainsKey("_MainTex"));
        // The soup restores 25, so 40 becomes 65. The plate refills and its count drops to 1.
        Assert.Equal(40 + 25, Managers.Player.eat.value);
        Assert.True(Shown(plate));
        Assert.Equal("1", Inventory.foodContainers[0].count.text);
        // The refilled plate is back at its home position (-1, -4, 0).
        Assert.Equal(Inventory.foodContainers[0].container.transform.position, new Vector3(-1, -4, 0));

        // At 96 the value stays the same after a feed, and the plate still shows food.
        Managers.Player.eat.value = 96;
        Feed(plate);
        Assert.Equal(96, Managers.Player.eat.value, 0);
        Assert.True(Shown(plate));
    }

    [Fact]
    public void FoodGrabbedAgainWhileSlidingBackStaysWhereItWasCaught()
    {
        PlayerPrefs.SetString("_items", "food-meals-1-Soup*2*");
        StartGame();
        Managers.Room.goToKitchen();
        GameObject plate = Inventory.foodContainers[0].container;
        Engine.MouseDown(plate);
        Engine.Step();
        Engine.MouseMove(new Vector3(0, 1, 0));
        Engine.Step(3);
        Engine.MouseUp();
        Engine.Run(2);                                   // on its way back, below the counter line
        Engine.MouseDown(plate);
        Engine.Step();
        Vector3 caught = plate.transform.position;
        // The plate is caught between y = -3.5 and 0, and it stays there while held.
        Assert.InRange(caught.y, -3.5f, 0f);
        Engine.Run(3);
        Assert.InRange((plate.transform.position - caught).magnitude, 0f, 0.01f);
        Engine.MouseUp();
        Engine.Run(6);
        // Released again, it returns to its home position.
        Assert.Equal(new Vector3(-1, -4, 0), plate.transform.position);
    }

    [Fact]
    public void FeedingAgainWhileThePetStillEatsAddsTheNewFoodToWhatIsLeft()
    {
        StartGame();
        EatManager eat = Managers.Player.eat;
        eat.value = 20;
        eat.IncEatValue(25);
        Engine.Step(10);
        // After ten steps only part of the first 25-point refill has been applied.
        Assert.InRange(eat.value, 25, 35);
        eat.IncEatValue(25);
        Engine.Run(3);
        // A second feed during the refill adds to what is left, so both 25s arrive: 20 + 25 + 25 =
        // 70.
        Assert.Equal(20 + 25 + 25, eat.value);
    }

    [Fact]
    public void TheBoughtPotionBundleCanBeEatenAndEachPotionFillsItsNeed()
    {
        StartGame();
        // BuyGame adds the potion bundle: 5 max, 10 energy, 10 hungry and 1 sleep potion.
        new GameObject("Shop").AddComponent<Buying>().BuyGame();
        Assert.Equal(new[] { 5, 10, 10, 1 }, new[] { "3-Max", "1-Energy", "2-Hungry", "4-Sleep" }.Select(p => Inventory.GetItemCount("food-potions-" + p + "-Potion")));
        Managers.Player.sleep.value = 30;
        Managers.Player.play.value = 20;
        Managers.Room.goToKitchen();
        GameObject maxPotion = Inventory.foodContainers.Select(c => c.container).First(p => Texture(p) == "food-potions-3-Max-Potion");
        Feed(maxPotion);
        Assert.Equal(3, Inventory.GetItemCount("food-potions-3-Max-Potion"));   // one eaten, one on the plate again
        // One max potion brings sleep, from 30, and play, from 20, to nearly 100.
        Assert.InRange(Managers.Player.sleep.value, 99, 100);
        Assert.InRange(Managers.Player.play.value, 99, 100);
    }

    [Fact]
    public void TappingAnEmptyPlateOrTheFridgeOpensTheSupermarket()
    {
        StartGame();
        Managers.Room.CloseInterStitial();
        Managers.Room.goToKitchen();
        // Tapping the first plate in a fresh game opens the supermarket, and so does tapping the
        // fridge.
        Engine.Tap(Inventory.foodContainers[0].container);
        Assert.True(Managers.Room.Supermarket.activeSelf);
        Managers.Room.goToKitchen();
        Engine.Tap(GameObject.Find("Fridge"));
        Assert.True(Managers.Room.Supermarket.activeSelf);
    }
}
