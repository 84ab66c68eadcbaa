/*
 * An Item built from an id, title, unlock level and price, which adds Restors and Shelf values.
 */
using UnityEngine;

public class Food : Item {
	public Food(string id, string title, int levelUnlock, int price, int restors, int shelf)
	{
		ID = id;
		Title = title;
		LevelUnlock = levelUnlock;
		Price = price;
		Restors = restors;
		Shelf = shelf;
	}

	public int Restors { get; set; }
	public int Shelf { get; set; }
}
