/// <summary>
/// Plain data for one catalogue entry, whose Bought flag InstantiateItems sets and reads to pick
/// the shop buttons.
/// </summary>
public class Item
{
    public Item(string id, string title, int levelUnlock, int price, bool bought, bool selected)
    {
        ID = id;
        Title = title;
        LevelUnlock = levelUnlock;
        Price = price;
        Bought = bought;
        Selected = selected;
    }

    /// <summary>
    /// Leaves price and unlock level at 0 and both flags false.
    /// </summary>
    public Item(string id, string title)
    {
        ID = id;
        Title = title;
    }

	public Item()
	{ }

	public string ID { get; set; }
    public string Title { get; set; }
    public int Price { get; set; }
    public int LevelUnlock { get; set; }
    public bool Bought { get; set; }
    public bool Selected { get; set; }
}
