/*
 * Fills three shelves of slot objects with the food items of one food type. It also shows that
 * type's name and, for each shelf, a price and a restore percentage. Every entry point plays a
 * click, resets the three per-shelf fill counters and then calls AddFood. AddFood reads the item
 * list from Managers.Database, loads each item's texture from Resources and gives the slot's
 * BuyFood component its own Food copy. It then hides leftover slots and rewrites the labels. Type
 * index 6 gets its own layout, and Startup sets the slot total that AddFood checks against, which
 * is 0 until Startup has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FoodShelfManager : MonoBehaviour, IGameManager
{

    /// <summary>
    /// Set to ManagerStatus.Started only at the end of Startup, after the first shelf load has
    /// finished.
    /// </summary>
    public ManagerStatus status { get; private set;  }
    /// <summary>
    /// Each entry is used both as a folder name in the Resources texture path and, capitalized, as
    /// the on-screen title. Its position in the array is the type index that the navigation methods
    /// and the index-6 layout work with.
    /// </summary>
    public string[] foodTypes;
    public GameObject[] foodContainers;//kutijica u kojoj je hrana slagana kako bi mogla da se rotira gotovo frontalno prema kameri

    /// <summary>
    /// A Food item's Shelf value (1, 2 or 3) picks one of these arrays, and that shelf's fill
    /// counter picks the slot. Every slot needs a Renderer, a MeshRenderer and a BuyFood component.
    /// </summary>
    public GameObject[] foodShelf1;
    public GameObject[] foodShelf2;
    public GameObject[] foodShelf3;

    /// <summary>
    /// The three labels of a shelf all show the same number: the price of the last item placed on
    /// that shelf.
    /// </summary>
    public TextMesh shelf1Price1;
    public TextMesh shelf1Price2;
    public TextMesh shelf1Price3;

    public TextMesh shelf2Price1;
    public TextMesh shelf2Price2;
    public TextMesh shelf2Price3;

    public TextMesh shelf3Price1;
    public TextMesh shelf3Price2;
    public TextMesh shelf3Price3;

    /// <summary>
    /// Restore labels, filled as "+N%" from the restore value of the last item placed on that
    /// shelf.
    /// </summary>
    public TextMesh shelf1Restors1;
    public TextMesh shelf1Restors2;
    public TextMesh shelf1Restors3;

    public TextMesh shelf2Restors1;
    public TextMesh shelf2Restors2;
    public TextMesh shelf2Restors3;

    public TextMesh shelf3Restors1;
    public TextMesh shelf3Restors2;
    public TextMesh shelf3Restors3;

    public TextMesh FoodTypeDisplay;

    public GameObject foodPrefab;

    //hrana u kosarici
    public List<GameObject> foodInCart;

    /// <summary>
    /// The item list of the type currently shown; it is replaced on every AddFood call.
    /// </summary>
    private List<Food> _food;
    private int _foodTypeIndex;//koji tip hrane izlistava na shelf-ovima
    /// <summary>
    /// The total slot count over all three shelves, set in Startup. List positions at or past it
    /// are treated as overflow and are not placed.
    /// </summary>
    private int _shelfSpacesCnt;
    /// <summary>
    /// The next free slot on each shelf. AddFood only ever increments these, so every caller sets
    /// them back to 0 first. Without the reset, items would be placed after the previous load's
    /// items and could run past the end of the slot array.
    /// </summary>
    private int _shelf1Cnt, _shelf2Cnt, _shelf3Cnt;
    /// <summary>
    /// These hold the values of the last item placed per shelf. They are never cleared, so a shelf
    /// that gets no item in a call keeps showing the value from an earlier type.
    /// </summary>
    private int _shelf1Price, _shelf2Price, _shelf3Price;
    private int _shelf1Restors, _shelf2Restors, _shelf3Restors;
    public GameObject Background;
    /// <summary>
    /// AddFood moves these to one set of local positions for type index 6 and to another set for
    /// every other type.
    /// </summary>
    public GameObject EnergyPotion, MaxPotion, SleepPotion, HungryPotion;
    /// <summary>
    /// The ShelfPrice and ShelfRestor holders are hidden for type 6 and shown otherwise. P1Slika1
    /// to P3Slika3 are set only by Startup and the navigation methods, never by AddFood.
    /// </summary>
    public GameObject ShelfPrice1_1, ShelfPrice1_2, ShelfPrice1_3,
    ShelfPrice2_1, ShelfPrice2_2, ShelfPrice2_3,
    ShelfPrice3_1, ShelfPrice3_2, ShelfPrice3_3,
    ShelfRestor1_1, ShelfRestor1_2, ShelfRestor1_3,
    ShelfRestor2_1, ShelfRestor2_2, ShelfRestor2_3,
    ShelfRestor3_1, ShelfRestor3_2, ShelfRestor3_3, P1Slika1, P1Slika2, P1Slika3, P2Slika1, P2Slika2, P2Slika3, P3Slika1, P3Slika2, P3Slika3;

    /// <summary>
    /// One audio source is shared by every handler: each swaps in Click and calls Play, which
    /// restarts it.
    /// </summary>
    public AudioSource _Global;
    public AudioClip Click;


    public void Startup()
    {
        // Shows every picture and label holder, so the first load starts with everything visible.
        P1Slika1.SetActive(true);
        P1Slika2.SetActive(true);
        P1Slika3.SetActive(true);
        P2Slika1.SetActive(true);
        P2Slika2.SetActive(true);
        P2Slika3.SetActive(true);
        P3Slika1.SetActive(true);
        P3Slika2.SetActive(true);
        P3Slika3.SetActive(true);

        ShelfPrice1_1.SetActive(true);
        ShelfPrice1_2.SetActive(true);
        ShelfPrice1_3.SetActive(true);
        ShelfPrice2_1.SetActive(true);
        ShelfPrice2_2.SetActive(true);
        ShelfPrice2_3.SetActive(true);
        ShelfPrice3_1.SetActive(true);
        ShelfPrice3_2.SetActive(true);
        ShelfPrice3_3.SetActive(true);
        ShelfRestor1_1.SetActive(true);
        ShelfRestor1_2.SetActive(true);
        ShelfRestor1_3.SetActive(true);
        ShelfRestor2_1.SetActive(true);
        ShelfRestor2_2.SetActive(true);
        ShelfRestor2_3.SetActive(true);
        ShelfRestor3_1.SetActive(true);
        ShelfRestor3_2.SetActive(true);
        ShelfRestor3_3.SetActive(true);


        // Resources.Load returns null if no Material named BackStandard exists in a Resources
        // folder.
        var newMat = Resources.Load("BackStandard", typeof(Material)) as Material;
        Background.GetComponent<Renderer>().material = newMat;
        _foodTypeIndex = 0;

        // Counted once, here. Example: three shelves of 3 slots give 9. Resizing the slot arrays
        // later does not update this value.
        _shelfSpacesCnt = foodShelf1.Length + foodShelf2.Length + foodShelf3.Length;
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;

        AddFood(0);

        status = ManagerStatus.Started;
    }

    public void AddFood(int foodTypeIndex)
    {
        //Update the shelf number 
        var sFoodType = foodTypes[foodTypeIndex].ToString();
        // A hyphenated name becomes two capitalized words joined by a space, e.g. "fast-food"
        // gives "Fast Food". Only the parts before and after the first hyphen are kept. An empty
        // part, from a leading, trailing or doubled hyphen, makes Substring throw.
        if (sFoodType.ToLower().IndexOf('-') != -1)
        {
            var words = sFoodType.Split('-');
            sFoodType = words[0].Substring(0, 1).ToUpper() + words[0].Substring(1) + " " + words[1].Substring(0, 1).ToUpper() + words[1].Substring(1);
            FoodTypeDisplay.text = sFoodType;

        }
        else
        {
            // Only the first letter changes, e.g. "fruit" shows as "Fruit". An empty name makes
            // Substring throw here.
            FoodTypeDisplay.text = sFoodType.Substring(0, 1).ToUpper() + sFoodType.Substring(1);
        }
        


        //Obtain the food of this type
        _food = Managers.Database.GetFoodList(foodTypes[foodTypeIndex]);
        //Update the food displayed on the shelf
        for (var i = 0; i < _food.Count; i++)
        {

            //Skip any food that doesn't fit on the shelf spaces
            if (i >= _shelfSpacesCnt)
            {
                // Overflow is judged by list position against the total of all slots, not per
                // shelf. The foodContainers entry is indexed by that same position, so this array
                // has to be at least as long as the item list whenever this branch runs.
                foodContainers[i].SetActive(false);
                print("!!! THERE IS MORE FOOD THEN CAN FIT ON SHELFS !!!");
                print("_food.Count: " + _food.Count);
                continue;
            }

            //Assign right food type to the right shelf
            switch (_food[i].Shelf)
            {
                case 1:
                    // The texture path is Textures/food/<type>/<item ID>. The slot gets a fresh
                    // Food built from the list entry rather than the entry itself.
                    foodShelf1[_shelf1Cnt].GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/food/" + foodTypes[foodTypeIndex] + "/" + _food[i].ID, typeof(Texture)) as Texture;
                    foodShelf1[_shelf1Cnt].GetComponent<MeshRenderer>().enabled = true;
                    foodShelf1[_shelf1Cnt].GetComponent<BuyFood>().food = new Food(_food[i].ID, _food[i].Title, _food[i].LevelUnlock, _food[i].Price, _food[i].Restors, _food[i].Shelf);
                    // Each later item on this shelf overwrites these values, so the labels end up
                    // with the last item's figures.
                    _shelf1Price = _food[i].Price;
                    _shelf1Restors = _food[i].Restors;
                    _shelf1Cnt++;//next shelf1 spot
                    break;

                case 2:
                    foodShelf2[_shelf2Cnt].GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/food/" + foodTypes[foodTypeIndex] + "/" + _food[i].ID, typeof(Texture)) as Texture;
                    foodShelf2[_shelf2Cnt].GetComponent<MeshRenderer>().enabled = true;
                    foodShelf2[_shelf2Cnt].GetComponent<BuyFood>().food = new Food(_food[i].ID, _food[i].Title, _food[i].LevelUnlock, _food[i].Price, _food[i].Restors, _food[i].Shelf);
                    _shelf2Price = _food[i].Price;
                    _shelf2Restors = _food[i].Restors;
                    _shelf2Cnt++;//next shelf2 spot
                    break;

                case 3:
                    foodShelf3[_shelf3Cnt].GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/food/" + foodTypes[foodTypeIndex] + "/" + _food[i].ID, typeof(Texture)) as Texture;
                    foodShelf3[_shelf3Cnt].GetComponent<MeshRenderer>().enabled = true;
                    foodShelf3[_shelf3Cnt].GetComponent<BuyFood>().food = new Food(_food[i].ID, _food[i].Title, _food[i].LevelUnlock, _food[i].Price, _food[i].Restors, _food[i].Shelf);
                    _shelf3Price = _food[i].Price;
                    _shelf3Restors = _food[i].Restors;
                    _shelf3Cnt++;//next shelf3 spot
                    break;

                default:
                    // A Shelf value outside 1 to 3 is only logged: the item is not shown and no
                    // counter moves.
                    print("shelf error");
                    break;
            }
        }


        // Index 6 is matched by position in foodTypes, whatever name that entry holds.
        if (foodTypeIndex == 6)
        {
            ShelfPrice1_1.SetActive(false);
            ShelfPrice1_2.SetActive(false);
            ShelfPrice1_3.SetActive(false);
            ShelfPrice2_1.SetActive(false);
            ShelfPrice2_2.SetActive(false);
            ShelfPrice2_3.SetActive(false);
            ShelfPrice3_1.SetActive(false);
            ShelfPrice3_2.SetActive(false);
            ShelfPrice3_3.SetActive(false);
            ShelfRestor1_1.SetActive(false);
            ShelfRestor1_2.SetActive(false);
            ShelfRestor1_3.SetActive(false);
            ShelfRestor2_1.SetActive(false);
            ShelfRestor2_2.SetActive(false);
            ShelfRestor2_3.SetActive(false);
            ShelfRestor3_1.SetActive(false);
            ShelfRestor3_2.SetActive(false);
            ShelfRestor3_3.SetActive(false);
            // This extra step on shelf 2 runs in both branches. It moves the starting point of the
            // shelf-2 cleanup loop below.
            _shelf2Cnt++;//next shelf2 spot

            // Fixed local positions, relative to each potion's parent, used only for the type-6
            // layout.
            EnergyPotion.transform.localPosition = new Vector3(-0.624003f, -0.3556004f, -0.691556f);
            SleepPotion.transform.localPosition = new Vector3(-0.2800007f, -0.0109968f, -0.7235413f);
            HungryPotion.transform.localPosition = new Vector3(-0.615992f, -0.039955f, -0.7235565f);
            MaxPotion.transform.localPosition = new Vector3(-0.277004f, -0.039955f, -0.7235489f);

            // These three slots are hidden for type 6 and enabled again in the other branch,
            // whether or not an item was placed in them during this call.
            foodShelf2[1].GetComponent<MeshRenderer>().enabled = false;
            foodShelf2[2].GetComponent<MeshRenderer>().enabled = false;
            foodShelf3[2].GetComponent<MeshRenderer>().enabled = false;



            var newMat = Resources.Load("Potions", typeof(Material)) as Material;

            Background.GetComponent<Renderer>().material = newMat;


        }
        else
        {

            // The standard potion positions, restored on every load of a type other than 6.
            EnergyPotion.transform.localPosition = new Vector3(-0.4352989f, -0.058f, -0.6919556f);
            SleepPotion.transform.localPosition = new Vector3(-0.453f, -0.0168f, -0.7235413f);
            HungryPotion.transform.localPosition = new Vector3(-0.16653f, -0.052736f, -0.72356f);
            MaxPotion.transform.localPosition = new Vector3(-0.45296f, -0.05470085f, -0.72355f);

            ShelfPrice1_1.SetActive(true);
            ShelfPrice1_2.SetActive(true);
            ShelfPrice1_3.SetActive(true);
            ShelfPrice2_1.SetActive(true);
            ShelfPrice2_2.SetActive(true);
            ShelfPrice2_3.SetActive(true);
            ShelfPrice3_1.SetActive(true);
            ShelfPrice3_2.SetActive(true);
            ShelfPrice3_3.SetActive(true);
            ShelfRestor1_1.SetActive(true);
            ShelfRestor1_2.SetActive(true);
            ShelfRestor1_3.SetActive(true);
            ShelfRestor2_1.SetActive(true);
            ShelfRestor2_2.SetActive(true);
            ShelfRestor2_3.SetActive(true);
            ShelfRestor3_1.SetActive(true);
            ShelfRestor3_2.SetActive(true);
            ShelfRestor3_3.SetActive(true);
            _shelf2Cnt++;//next shelf2 spot

            foodShelf2[1].GetComponent<MeshRenderer>().enabled = true;
            foodShelf2[2].GetComponent<MeshRenderer>().enabled = true;
            foodShelf3[2].GetComponent<MeshRenderer>().enabled = true;

            var newMat = Resources.Load("BackStandard", typeof(Material)) as Material;

            Background.GetComponent<Renderer>().material = newMat;

        }

        //Clean unused places
        while (_shelf1Cnt < foodShelf1.Length)
        {
            // Hides every slot from the first unfilled one to the end. The counter is advanced
            // first, so index counter - 1 is the slot being hidden. Example: 3 slots with 1 filled
            // hides slots 1 and 2.
            _shelf1Cnt = _shelf1Cnt + 1;
            foodShelf1[_shelf1Cnt - 1].GetComponent<MeshRenderer>().enabled = false;

        }

        // Here the loop stops one short of the array end, and _shelf2Cnt was already raised by
        // one. Together these mean it hides slots from filled + 1 up to Length - 2. Example: 3
        // slots with 1 filled starts at 2, so the body never runs and slots 1 and 2 keep the state
        // set above.
        while (_shelf2Cnt < foodShelf2.Length - 1)
        {
            _shelf2Cnt = _shelf2Cnt + 1;
            foodShelf2[_shelf2Cnt - 1].GetComponent<MeshRenderer>().enabled = false;
        }
        while (_shelf3Cnt < foodShelf3.Length)
        {
            _shelf3Cnt = _shelf3Cnt + 1;
            foodShelf3[_shelf3Cnt - 1].GetComponent<MeshRenderer>().enabled = false;
        }
        // Counts the hidden slots on shelf 1. When exactly two are hidden, slot 0's texture and
        // Food are copied into slot 1, slot 1 is shown and slot 0 is hidden. With three slots,
        // this moves a lone item to the middle. The copy always comes from slot 0, whichever slot
        // was the visible one.
        int empty = 0;
        for (var i = 0; i < foodShelf1.Length; i++)
        {
            if (foodShelf1[i].GetComponent<MeshRenderer>().enabled == false)
            {
                empty = empty + 1;
            }


        }
        if (empty == 2)
        {
            foodShelf1[1].GetComponent<Renderer>().material.mainTexture = foodShelf1[0].GetComponent<Renderer>().material.mainTexture;
            foodShelf1[1].GetComponent<BuyFood>().food = foodShelf1[0].GetComponent<BuyFood>().food;
            foodShelf1[0].GetComponent<MeshRenderer>().enabled = false;
            foodShelf1[1].GetComponent<MeshRenderer>().enabled = true;
        }



        // The same centring check for shelf 2, counted after both the cleanup loop and the type-6
        // hiding above.
        empty = 0;
        for (var i = 0; i < foodShelf2.Length; i++)
        {
            if (foodShelf2[i].GetComponent<MeshRenderer>().enabled == false)
            {
                empty = empty + 1;
            }


        }
        if (empty == 2)
        {
            foodShelf2[1].GetComponent<Renderer>().material.mainTexture = foodShelf2[0].GetComponent<Renderer>().material.mainTexture;
            foodShelf2[1].GetComponent<BuyFood>().food = foodShelf2[0].GetComponent<BuyFood>().food;
            foodShelf2[0].GetComponent<MeshRenderer>().enabled = false;
            foodShelf2[1].GetComponent<MeshRenderer>().enabled = true;
        }
        // The same centring check for shelf 3.
        empty = 0;
        for (var i = 0; i < foodShelf3.Length; i++)
        {
            if (foodShelf3[i].GetComponent<MeshRenderer>().enabled == false)
            {
                empty = empty + 1;
            }


        }
        if (empty == 2)
        {
            foodShelf3[1].GetComponent<Renderer>().material.mainTexture = foodShelf3[0].GetComponent<Renderer>().material.mainTexture;
            foodShelf3[1].GetComponent<BuyFood>().food = foodShelf3[0].GetComponent<BuyFood>().food;
            foodShelf3[0].GetComponent<MeshRenderer>().enabled = false;
            foodShelf3[1].GetComponent<MeshRenderer>().enabled = true;
        }

        shelf1Price1.text = _shelf1Price.ToString();
        shelf1Price2.text = _shelf1Price.ToString();
        shelf1Price3.text = _shelf1Price.ToString();

        shelf2Price1.text = _shelf2Price.ToString();
        shelf2Price2.text = _shelf2Price.ToString();
        shelf2Price3.text = _shelf2Price.ToString();

        shelf3Price1.text = _shelf3Price.ToString();
        shelf3Price2.text = _shelf3Price.ToString();
        shelf3Price3.text = _shelf3Price.ToString();


        // A restore value of 25 shows as "+25%".
        shelf1Restors1.text = "+" + _shelf1Restors + "%";
        shelf1Restors2.text = "+" + _shelf1Restors + "%";
        shelf1Restors3.text = "+" + _shelf1Restors + "%";

        shelf2Restors1.text = "+" + _shelf2Restors + "%";
        shelf2Restors2.text = "+" + _shelf2Restors + "%";
        shelf2Restors3.text = "+" + _shelf2Restors + "%";

        shelf3Restors1.text = "+" + _shelf3Restors + "%";
        shelf3Restors2.text = "+" + _shelf3Restors + "%";
        shelf3Restors3.text = "+" + _shelf3Restors + "%";

    }

    /// <summary>
    /// Hides Managers.Room.KujnaBiraj, plays the click, resets the counters and loads type 0. It
    /// then hides P1Slika1 and P1Slika3 and shows the other seven pictures.
    /// </summary>
    public void goToShleft1()
    {
        Managers.Room.KujnaBiraj.SetActive(false);
		
		_Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        _foodTypeIndex = 0;

        AddFood(_foodTypeIndex);

        P1Slika1.SetActive(false);
        P1Slika2.SetActive(true);
        P1Slika3.SetActive(false);
        P2Slika1.SetActive(true);
        P2Slika2.SetActive(true);
        P2Slika3.SetActive(true);
        P3Slika1.SetActive(true);
        P3Slika2.SetActive(true);
        P3Slika3.SetActive(true);

    }

    /// <summary>
    /// The same sequence as goToShleft1, with type index 1.
    /// </summary>
    public void goToShleft2()
    {
        Managers.Room.KujnaBiraj.SetActive(false);

		_Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        _foodTypeIndex = 1;

        AddFood(_foodTypeIndex);

        P1Slika1.SetActive(false);
        P1Slika2.SetActive(true);
        P1Slika3.SetActive(false);
        P2Slika1.SetActive(true);
        P2Slika2.SetActive(true);
        P2Slika3.SetActive(true);
        P3Slika1.SetActive(true);
        P3Slika2.SetActive(true);
        P3Slika3.SetActive(true);
    }

    /// <summary>
    /// Type index 2. Unlike goToShleft1, it keeps P1Slika1 shown. It sets the pictures before
    /// loading, which does not change the result because AddFood never touches them.
    /// </summary>
    public void goToShleft3()
    {
        Managers.Room.KujnaBiraj.SetActive(false);

		_Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        _foodTypeIndex = 2;

        P1Slika1.SetActive(true);
        P1Slika2.SetActive(true);
        P1Slika3.SetActive(false);
        P2Slika1.SetActive(true);
        P2Slika2.SetActive(true);
        P2Slika3.SetActive(true);
        P3Slika1.SetActive(true);
        P3Slika2.SetActive(true);
        P3Slika3.SetActive(true);

        AddFood(_foodTypeIndex);
    }

    /// <summary>
    /// Type index 3, with the same picture pattern as goToShleft1.
    /// </summary>
    public void goToShleft4()
    {
        Managers.Room.KujnaBiraj.SetActive(false);

		_Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        _foodTypeIndex = 3;

        P1Slika1.SetActive(false);
        P1Slika2.SetActive(true);
        P1Slika3.SetActive(false);
        P2Slika1.SetActive(true);
        P2Slika2.SetActive(true);
        P2Slika3.SetActive(true);
        P3Slika1.SetActive(true);
        P3Slika2.SetActive(true);
        P3Slika3.SetActive(true);

        AddFood(_foodTypeIndex);
    }

    /// <summary>
    /// Type index 4, with the same picture pattern as goToShleft1.
    /// </summary>
    public void goToShleft5()
    {
        Managers.Room.KujnaBiraj.SetActive(false);

		_Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        _foodTypeIndex = 4;

        P1Slika1.SetActive(false);
        P1Slika2.SetActive(true);
        P1Slika3.SetActive(false);
        P2Slika1.SetActive(true);
        P2Slika2.SetActive(true);
        P2Slika3.SetActive(true);
        P3Slika1.SetActive(true);
        P3Slika2.SetActive(true);
        P3Slika3.SetActive(true);

        AddFood(_foodTypeIndex);
    }

    /// <summary>
    /// Type index 5, with the same picture pattern as goToShleft3.
    /// </summary>
    public void goToShleft6()
    {
        Managers.Room.KujnaBiraj.SetActive(false);

		
		_Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        _foodTypeIndex = 5;

        P1Slika1.SetActive(true);
        P1Slika2.SetActive(true);
        P1Slika3.SetActive(false);
        P2Slika1.SetActive(true);
        P2Slika2.SetActive(true);
        P2Slika3.SetActive(true);
        P3Slika1.SetActive(true);
        P3Slika2.SetActive(true);
        P3Slika3.SetActive(true);

        AddFood(_foodTypeIndex);
    }

    public void goToShleft7()
    {
        // The coroutine is started by its name as a string, so this string has to match the method
        // name CekjamE exactly.
        StartCoroutine("CekjamE");
    }

    /// <summary>
    /// Loads type 0 and hides all nine pictures, then waits 0.2 s of scaled game time. After the
    /// wait it hides KujnaBiraj and loads type 6. As a result, the click plays twice and type 0 is
    /// on screen during the wait.
    /// </summary>
    private IEnumerator CekjamE()
    {
        _Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        _foodTypeIndex = 0;

        AddFood(_foodTypeIndex);
        P1Slika1.SetActive(false);
        P1Slika2.SetActive(false);
        P1Slika3.SetActive(false);
        P2Slika1.SetActive(false);
        P2Slika2.SetActive(false);
        P2Slika3.SetActive(false);
        P3Slika1.SetActive(false);
        P3Slika2.SetActive(false);
        P3Slika3.SetActive(false);
        yield return new WaitForSeconds(0.2f);

        Managers.Room.KujnaBiraj.SetActive(false);

        _Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        _foodTypeIndex = 6;

        AddFood(_foodTypeIndex);
    }

    /// <summary>
    /// Loads type 0 and hides all nine pictures, like the first half of CekjamE, but leaves
    /// KujnaBiraj as it is.
    /// </summary>
    public void PrvoDirketno()
    {

        _Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        _foodTypeIndex = 0;

        AddFood(_foodTypeIndex);
        P1Slika1.SetActive(false);
        P1Slika2.SetActive(false);
        P1Slika3.SetActive(false);
        P2Slika1.SetActive(false);
        P2Slika2.SetActive(false);
        P2Slika3.SetActive(false);
        P3Slika1.SetActive(false);
        P3Slika2.SetActive(false);
        P3Slika3.SetActive(false);
    }

    /// <summary>
    /// Goes straight to type 6, with no type-0 step, no wait, and no change to KujnaBiraj or the
    /// pictures.
    /// </summary>
    public void Direktno()
    {
        _Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        _foodTypeIndex = 6;

        AddFood(_foodTypeIndex);
    }
    //Displays the next food shelf
    public void NextShelf()
    {
		_Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        // Wraps around at the end: with 7 types, index 6 moves to 0.
        if (_foodTypeIndex < foodTypes.Length - 1)
        {
            _foodTypeIndex++;
        }
        else
        {
            _foodTypeIndex = 0;
        }

        AddFood(_foodTypeIndex);
    }

    //Displays the previous food shelf
    public void PreviousShelf()
    {
		_Global.clip = Click;
        _Global.Play();
        _shelf1Cnt = 0;
        _shelf2Cnt = 0;
        _shelf3Cnt = 0;
        // From 0 it wraps to the last index, e.g. 6 when foodTypes has 7 entries, which brings up
        // the type-6 layout.
        if (_foodTypeIndex > 0)
        {
            _foodTypeIndex--;
        }
        else
        {
            _foodTypeIndex = foodTypes.Length - 1;
        }

        AddFood(_foodTypeIndex);
    }

    //Destroy all food that is in cart
    public void DestroyFoodFromCart()
    {
        //destroy gameobjects
        for (var i = 0; i < foodInCart.Count; i++)
        {
            // Destroy takes effect at the end of the frame. Clear then drops the references, so
            // the list no longer points at destroyed objects.
            Destroy(foodInCart[i]);
        }

        //reset list
        foodInCart.Clear();
    }
}
