/*
 * Drives one category of selectable items, keyed by the two JSON level strings. Awake loads that
 * category's item list from the database and the saved selection index from PlayerPrefs. It then
 * either shows the saved item or, before the firstLaunch key exists, only writes the selection
 * back. CicleItems, NextItem and PreviousItem step _currentItem around the list with wrap-around,
 * play a character animation for the category, and call InstantiateItem. InstantiateItem swaps a
 * texture or a child prefab and sets the arrangement manager's buy, select and unlock buttons,
 * while SelectItem and SaveItemsUsed record and persist _selectedItem.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class InstantiateItems : MonoBehaviour
{
	/// <summary>
	/// First path segment, used for the database lookup, the PlayerPrefs key and most resource
	/// paths; the two-material texture branches use a fixed wardrobe folder instead.
	/// </summary>
	public string JSONLevel0;
	/// <summary>
	/// Second path segment and category name; the animation and panel rules compare it with hats,
	/// clothes, fur, maska and eyes.
	/// </summary>
	public string JSONLevel1;
    /// <summary>
    /// Only serves to tell apart the PlayerPrefs keys of instances that share both level strings.
    /// </summary>
    public int uniqueID;
    /// <summary>
    /// One-based: InstantiateDefaultItem uses defaultItem - 1 as the list index.
    /// </summary>
    public int defaultItem;
    /// <summary>
    /// Index of the item currently shown; the stepping methods keep it between 0 and _items.Count -
    /// 1.
    /// </summary>
    [HideInInspector] public int _currentItem;
    /// <summary>
    /// Index the player chose; restored from PlayerPrefs in Awake and written back by
    /// SaveItemsUsed.
    /// </summary>
    [HideInInspector] public int _selectedItem;
    /// <summary>
    /// Filled in Awake from the database for this level pair; all the index arithmetic assumes it
    /// is not empty.
    /// </summary>
    public List<Item> _items;

    //kad neko menja samo MATERIAL!

    public bool _setMaterialOnly;
    /// <summary>
    /// With _setMaterialOnly, puts the texture on both materials instead of one.
    /// </summary>
    public bool _twoMaterials;
    /// <summary>
    /// Together with _twoMaterials, picks texture file 1 instead of file 2 for the two materials.
    /// </summary>
    public bool _kapci;
    /// <summary>
    /// When no material-only branch applies, loads the prefab from the NoviWc resource folder
    /// instead of Prefabs.
    /// </summary>
    public bool NoviWC;
    public Material _material;
    public Material _material2;

    private ArrangementManager _arrangementManager;
    /// <summary>
    /// Child spawned by the last prefab load; all children of this object are destroyed before each
    /// new one is made.
    /// </summary>
    private GameObject _item;
    private GameObject _houseArrangementPanel;
    private string _currentItemPrefs;
    private string _selectedItemPrefs;

	/// <summary>
	/// Alternation flag for the hats animations, kept apart from the flag used by the other
	/// categories.
	/// </summary>
	bool kapeNaizmenicno;
	/// <summary>
	/// Alternation flag for clothes, fur and maska; it flips only when a clip is actually played.
	/// </summary>
	bool assetNaizmenicno;

	/// <summary>
	/// Order matters: the prefs key must be built before it is read, and _items must be loaded
	/// before the selected item can be instantiated.
	/// </summary>
	public void Awake()
    {
        // Example: with levels wardrobe and hats and uniqueID 4 the key is
        // wardrobe.hats.4._selectedItem; a missing key gives index 0.
        _selectedItemPrefs = JSONLevel0 + "." + JSONLevel1 + "." + uniqueID.ToString() + "._selectedItem";
        _selectedItem = PlayerPrefs.GetInt(_selectedItemPrefs, 0);
        _currentItem = _selectedItem;
        _arrangementManager = Managers.Arrangement;
        _houseArrangementPanel = _arrangementManager.arrangementPanel;
        // The arrangement panel starts hidden; CicleItems turns it on.
        _houseArrangementPanel.SetActive(false);
        _items = Managers.Database.GetItemList(JSONLevel0, JSONLevel1);
        // Before the firstLaunch key exists nothing is instantiated here; only the current index,
        // 0 if nothing was saved, is written back.
        if (!PlayerPrefs.HasKey("firstLaunch"))
            SaveItemsUsed();

        else
            InstantiateSelectedItem();
    }

    /// <summary>
    /// Advances like NextItem, but first calls VracajNormalno on the arrangement and wardrobe
    /// managers and plays the animation before moving the index. Afterwards it shows the panel and
    /// records this instance as the last one used.
    /// </summary>
    public void CicleItems()
    {
        Managers.Arrangement.VracajNormalno();
        Managers.Wardrobe.VracajNormalno();

        //animacije kokice
        if (JSONLevel1.Equals("clothes"))
        {
            // A clip plays only when the animator is not already in the other clip of the pair.
            // Otherwise the animation is left alone and the flag keeps its value, so the two clips
            // alternate across presses.
            if (assetNaizmenicno == false)
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica2"))
                {

                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;

                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica2");
                    assetNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("fur"))
        {
            if (assetNaizmenicno == false)
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica2"))
                {

                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;

                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica2");
                    assetNaizmenicno = false;
                }
            }
        }

        // For maska the pair is kape asset2 and Oci, and each one is skipped only if the animator
        // is already in that same state.
        if (JSONLevel1.Equals("maska"))
        {
            if (assetNaizmenicno == false)
            {

                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("kape asset2"))
                {
                    Managers.Player.anim.Play("kape asset2");
                    assetNaizmenicno = true;
                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("Oci"))
                {
                    Managers.Player.anim.Play("Oci");
                    assetNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("hats"))
        {
            // Hats use their own flag: kape asset is not played while kape asset2 runs, and kape
            // asset2 is not played while kape asset runs.
            if (kapeNaizmenicno == false)
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("kape asset2"))
                {
                    Managers.Player.anim.Play("kape asset");
                    kapeNaizmenicno = true;
                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("kape asset"))
                {
                    Managers.Player.anim.Play("kape asset2");
                    kapeNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("eyes"))
        {
            // Eyes play Oci every time, with no alternation.
            Managers.Player.anim.Play("Oci");
        }
        // Wraps to the start: with 4 items index 3 becomes 0, otherwise 1 is added. The list must
        // not be empty, since index 0 is then loaded.
        if (_currentItem >= _items.Count - 1)
            _currentItem = 0;

        else
            _currentItem += 1;

        InstantiateItem(_currentItem);

        // Shown after the item is built, so the panel already holds the new texts and buttons.
        _houseArrangementPanel.SetActive(true);
        _arrangementManager._lastInstanciateItemsUsed = this;
    }

    /// <summary>
    /// Same wrap as CicleItems, but the index moves before the animation, and the panel and other
    /// managers are left untouched.
    /// </summary>
    public void NextItem()
    {
        if (_currentItem >= _items.Count - 1)
            _currentItem = 0;

        else
            _currentItem += 1;

        //animacije kokice
        if (JSONLevel1.Equals("clothes"))
        {
            if (assetNaizmenicno == false)
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica2"))
                {

                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;

                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica2");
                    assetNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("fur"))
        {
            if (assetNaizmenicno == false)
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica2"))
                {

                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;

                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica2");
                    assetNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("maska"))
        {
            if (assetNaizmenicno == false)
            {

                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("kape asset2"))
                {
                    Managers.Player.anim.Play("kape asset2");
                    assetNaizmenicno = true;
                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("Oci"))
                {
                    Managers.Player.anim.Play("Oci");
                    assetNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("hats"))
        {
            if (kapeNaizmenicno == false)
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("kape asset2"))
                {
                    Managers.Player.anim.Play("kape asset");
                    kapeNaizmenicno = true;
                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("kape asset"))
                {
                    Managers.Player.anim.Play("kape asset2");
                    kapeNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("eyes"))
        {
            Managers.Player.anim.Play("Oci");
        }
        InstantiateItem(_currentItem);
    }

    /// <summary>
    /// Wraps backward: with 4 items index 0 becomes 3, otherwise 1 is subtracted; the animations
    /// match NextItem.
    /// </summary>
    public void PreviousItem()
    {
        if (_currentItem <= 0)
            _currentItem = _items.Count - 1;

        else
            _currentItem -= 1;

        //animacije kokice
        if (JSONLevel1.Equals("clothes"))
        {
            if (assetNaizmenicno == false)
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica2"))
                {

                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;

                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica2");
                    assetNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("fur"))
        {
            if (assetNaizmenicno == false)
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica2"))
                {

                    Managers.Player.anim.Play("PresvlacenjeStrelica");
                    assetNaizmenicno = true;

                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("PresvlacenjeStrelica"))
                {
                    Managers.Player.anim.Play("PresvlacenjeStrelica2");
                    assetNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("maska"))
        {
            if (assetNaizmenicno == false)
            {

                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("kape asset2"))
                {
                    Managers.Player.anim.Play("kape asset2");
                    assetNaizmenicno = true;
                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("Oci"))
                {
                    Managers.Player.anim.Play("Oci");
                    assetNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("hats"))
        {
            if (kapeNaizmenicno == false)
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("kape asset2"))
                {
                    Managers.Player.anim.Play("kape asset");
                    kapeNaizmenicno = true;
                }
            }
            else
            {
                AnimatorStateInfo info = Managers.Player.anim.GetCurrentAnimatorStateInfo(0);
                if (!info.IsName("kape asset"))
                {
                    Managers.Player.anim.Play("kape asset2");
                    kapeNaizmenicno = false;
                }
            }
        }

        if (JSONLevel1.Equals("eyes"))
        {
            Managers.Player.anim.Play("Oci");
        }

        InstantiateItem(_currentItem);
    }

    public Item getCurrentItem()
    {
        // Returns the shown item, which is not necessarily the selected one.
        return _items[_currentItem];
    }

    /// <summary>
    /// Changes only the in-memory item; nothing here writes it to PlayerPrefs, and the buttons
    /// change only on the next InstantiateItem.
    /// </summary>
    public void isItemBought (bool _bought)
    {
        _items[_currentItem].Bought = _bought;
        
    }

    public void kupljeno ()
    {
    }

    /// <summary>
    /// itemFromJSON chooses the item that is loaded and labelled, while the panel branches below
    /// test _currentItem, so the two can differ when the saved item is shown.
    /// </summary>
    public void InstantiateItem(int itemFromJSON)
    {

        // Material-only mode replaces the material's main texture from Textures/level0/level1/ID
        // and leaves the children untouched.
        if (_setMaterialOnly == true && _twoMaterials == false && _kapci == false)
            _material.mainTexture = Resources.Load("Textures/" + JSONLevel0 + "/" + JSONLevel1 + "/" + _items[itemFromJSON].ID, typeof(Texture)) as Texture;

        else if (_setMaterialOnly == true && _twoMaterials == true && _kapci == false)
        {
            // Both materials get the same texture, file 2 from the item's ID folder.
            _material2.mainTexture = Resources.Load("Textures/wardrobe/" + JSONLevel1 + "/" + _items[itemFromJSON].ID + "/2", typeof(Texture)) as Texture;
            _material.mainTexture = Resources.Load("Textures/wardrobe/" + JSONLevel1 + "/" + _items[itemFromJSON].ID + "/2", typeof(Texture)) as Texture;
        }
        else if (_setMaterialOnly == true && _twoMaterials == true && _kapci == true)
        {
            // With _kapci, both materials get file 1 instead.
            _material2.mainTexture = Resources.Load("Textures/wardrobe/" + JSONLevel1 + "/" + _items[itemFromJSON].ID + "/1", typeof(Texture)) as Texture;
            _material.mainTexture = Resources.Load("Textures/wardrobe/" + JSONLevel1 + "/" + _items[itemFromJSON].ID + "/1", typeof(Texture)) as Texture;
        }
        else if (NoviWC == true)
        {
            // Also reached with _setMaterialOnly set when _kapci is on but _twoMaterials is off.
            // Destroy takes effect at the end of the frame, and the new child is parented after
            // this loop, so it is not removed.
            foreach (Transform item in transform)
            {
                Destroy(item.gameObject);
            }
            _item = Instantiate(Resources.Load("NoviWc/" + JSONLevel0 + "/" + JSONLevel1 + "/" + _items[itemFromJSON].ID)) as GameObject;
            // worldPositionStays false keeps the prefab's local position, rotation and scale
            // relative to this object.
            _item.transform.SetParent(gameObject.transform, false);
        }

        else
        {
            foreach (Transform item in transform)
            {
                Destroy(item.gameObject);
            }
            _item = Instantiate(Resources.Load("Prefabs/" + JSONLevel0 + "/" + JSONLevel1 + "/" + _items[itemFromJSON].ID)) as GameObject;
            _item.transform.SetParent(gameObject.transform, false);
        }

        // Title, price and unlock level always come from itemFromJSON.
        _arrangementManager.SetDisplayText(_items[itemFromJSON].Title, _items[itemFromJSON].Price, _items[itemFromJSON].LevelUnlock);


        // ovde rasporedjujemo panele o kupovini i odljucavanju
        proveraPanela();
        // proveraPanela sets a baseline first, and the bought state and category then override it
        // here.
        if (_items[itemFromJSON].Bought == true)
        {
            _arrangementManager.buyButton.SetActive(false);
            
            _arrangementManager.levelUnlockDisplay.SetActive(false);

            _arrangementManager.selectButton.SetActive(true);
            _arrangementManager.BuyNowButton.SetActive(false);
            _arrangementManager.watchToUnlock.SetActive(false);
        }
        else
        {
            if ((JSONLevel1.Equals("hats") || JSONLevel1.Equals("clothes")))
            {
                // In hats and clothes, an unbought item at index 1 hides the buy controls.
                if (_currentItem == 1)
                {
                    _arrangementManager.buyButton.SetActive(false);
                    _arrangementManager.levelUnlockDisplay.SetActive(false);
                    _arrangementManager.BuyNowButton.SetActive(false);
                    Debug.Log("Ovde ugasi panele 2");
                }
                else
                {
                    _arrangementManager.buyButton.SetActive(true);
                    _arrangementManager.levelUnlockDisplay.SetActive(true);
                    _arrangementManager.BuyNowButton.SetActive(true);
                }
            }
            else if (JSONLevel1.Equals("maska"))
            {

                // In maska, every index except 0 offers watch-to-unlock instead of buying.
                if (_currentItem != 0)
                {
                    _arrangementManager.buyButton.SetActive(false);
                    _arrangementManager.levelUnlockDisplay.SetActive(false);
                    _arrangementManager.BuyNowButton.SetActive(false);
                    _arrangementManager.watchToUnlock.SetActive(true);
                }
                else
                {
                    _arrangementManager.levelUnlockDisplay.SetActive(true);
                    _arrangementManager.buyButton.SetActive(true);
                    _arrangementManager.watchToUnlock.SetActive(false);
                    _arrangementManager.BuyNowButton.SetActive(true);
                }
            }
            else
            {
                _arrangementManager.buyButton.SetActive(true);
                _arrangementManager.levelUnlockDisplay.SetActive(true);
                _arrangementManager.BuyNowButton.SetActive(true);
            }
        }

        // Select is reset here and turned on again below only for a bought item.
        _arrangementManager.selectButton.SetActive(false);
        // Reaching the unlock level hides buy-now; below it, buy-now comes back for every index
        // except 1, even after the bought branch. Example: at level 5, an unbought hat at index 2
        // with LevelUnlock 8 keeps buy, level display and buy-now on. At level 9 buy-now is
        // hidden, and index 1 at level 5 ends with only watch-to-unlock shown.
        if (Managers.Level.level >= _items[itemFromJSON].LevelUnlock)
        {
            _arrangementManager.BuyNowButton.SetActive(false);
        }
        else if (_currentItem != 1)
        {
            _arrangementManager.BuyNowButton.SetActive(true);
        }

        if (_items[itemFromJSON].Bought)
        {
            // A bought item hides watch-to-unlock and turns select back on.
            _arrangementManager.watchToUnlock.SetActive(false);
            if(!JSONLevel1.Equals("hats") || !JSONLevel1.Equals("clothes") || !JSONLevel1.Equals("maska"))
              _arrangementManager.selectButton.SetActive(true);
        
        }
        else if(JSONLevel1.Equals("hats") || JSONLevel1.Equals("clothes") || JSONLevel1.Equals("maska"))
        {
            {
                _arrangementManager.selectButton.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Baseline panel state for hats and clothes only. Index 1 shows just watch-to-unlock; any
    /// other index shows buy, the level display and buy-now and hides watch-to-unlock. Other
    /// categories are not touched here, so they keep whatever the previous item left.
    /// </summary>
    private void proveraPanela()
    {
        if (JSONLevel1.Equals("hats") || JSONLevel1.Equals("clothes"))
        {
            if (_currentItem != 1)
            {
                _arrangementManager.levelUnlockDisplay.SetActive(true);
                _arrangementManager.buyButton.SetActive(true);
                _arrangementManager.watchToUnlock.SetActive(false);
                _arrangementManager.BuyNowButton.SetActive(true);
            }
            else if (JSONLevel1.Equals("maska"))
            {

                if (_currentItem != 0)
                {
                    _arrangementManager.buyButton.SetActive(false);
                    _arrangementManager.levelUnlockDisplay.SetActive(false);
                    _arrangementManager.BuyNowButton.SetActive(false);
                    _arrangementManager.watchToUnlock.SetActive(true);
                }
                else
                {
                    _arrangementManager.levelUnlockDisplay.SetActive(true);
                    _arrangementManager.buyButton.SetActive(true);
                    _arrangementManager.watchToUnlock.SetActive(false);
                    _arrangementManager.BuyNowButton.SetActive(true);
                }
            }
            else
            {
                _arrangementManager.levelUnlockDisplay.SetActive(false);
                _arrangementManager.buyButton.SetActive(false);
                _arrangementManager.watchToUnlock.SetActive(true);
                _arrangementManager.BuyNowButton.SetActive(false);
                Debug.Log("Ovde ugasi panele 1");
                Debug.Log("Vise od 3");
            }
        }

    }

    /// <summary>
    /// Shows the saved choice but leaves _currentItem as it is, so the panel rules still test the
    /// shown index.
    /// </summary>
    public void InstantiateSelectedItem()
    {
        InstantiateItem(_selectedItem);
    }

    /// <summary>
    /// defaultItem 1 does nothing; defaultItem 3, for example, sets both indices to 2 and shows
    /// that item.
    /// </summary>
    public void InstantiateDefaultItem()
    {
        if (defaultItem != 1)
        {
            _currentItem = defaultItem - 1;
            InstantiateItem(defaultItem - 1);
            _selectedItem = defaultItem - 1;
        }
    }

    //selektuj trenutni item
    public void SelectItem()
    {
        // Sets Selected on this item without clearing it on any other; nothing is persisted until
        // SaveItemsUsed runs.
        _selectedItem = _currentItem;
        _items[_currentItem].Selected = true;
    }

    //snimi item u PlayerPrefs
    public void SaveItemsUsed()
    {
        // Uses the key built in Awake, so Awake must have run first; PlayerPrefs.Save writes the
        // value to disk immediately.
        PlayerPrefs.SetInt(_selectedItemPrefs, _selectedItem);
        PlayerPrefs.Save();
    }
}
