using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class InventoryManager : MonoBehaviour,IGameManager 
{
	public List<FoodContainer> foodContainers;
	public AudioSource _Global;
	public AudioClip Click;

	private GameObject _food;
	private int _moveIndex;
	private Dictionary<string, int> _items;
	private bool _doInstantiate;
    public GameObject TanjiriPlus;

    public GameObject PrvaSlika, DrugaSlika, TrecaSlika;
    public Text PrviText, DrugiText, TreciText;

	public ManagerStatus status { get; private set; }
	public void Startup()
    {
		// A saved inventory from Load replaces this empty dictionary.
		_items = new Dictionary<string, int>();
		_moveIndex = 0;
		Load();
		status = ManagerStatus.Started;
	}

	//if exists, increase its count, otherwise add it with count 1
	public void AddItem(string name)
	{
		if (_items.ContainsKey(name))
		{
			_items[name]++;
		}
		else
		{
			_items[name] = 1;
		}
	}

    private void Update()
    {

        // The plate "plus" marker appears only when all three plates are hidden.
        if (PrvaSlika.GetComponent<MeshRenderer>().enabled == false && DrugaSlika.GetComponent<MeshRenderer>().enabled == false && TrecaSlika.GetComponent<MeshRenderer>().enabled == false)
        {
            TanjiriPlus.SetActive(true);
        } else
        {
            TanjiriPlus.SetActive(false);
        }

        if (PrvaSlika.GetComponent<MeshRenderer>().enabled == false) {
            PrviText.text = "0";
        }

        if (DrugaSlika.GetComponent<MeshRenderer>().enabled == false)
        {
            DrugiText.text = "0";
        }

        if (TrecaSlika.GetComponent<MeshRenderer>().enabled == false)
        {
            TreciText.text = "0";
        }
    }

    //if exists subtract by 1

    //if count is less than or 0, it at least can't be negative number.
    public bool RemoveItem(string name)
	{
		if (_items.ContainsKey(name))
		{
			_items[name]--;
			// Counts never go below 0; a key at 0 stays until DeleteItems removes it.
			if (_items[name] < 0)
			{
				_items[name] = 0;
			}
		}
		else
		{
			return false;
		}
		return true;
	}

	//delete items whose count is 0
	public void DeleteItems()
	{
		// The keys are copied so entries can be removed while the loop runs.
		List<string> _keyCount = new List<string>(_items.Keys);
		for (int i = 0; i < _keyCount.Count; i++)
		{
			if (_items[_keyCount[i]] == 0 && _items.ContainsKey(_keyCount[i]))
			{
				_items.Remove(_keyCount[i]);
			}
		}
	}

	//hide food containers before moving..
	public void HideFoodContainers()
	{
		for (int i = 0; i < foodContainers.Count; i++)
		{
			// Each visible plate gives its item back to the inventory, keyed by texture name,
			// before it is hidden.
			if (foodContainers[i].container.gameObject.GetComponent<MeshRenderer>().enabled == true)
			{
				AddItem(foodContainers[i].container.gameObject.GetComponent<Renderer>().material.mainTexture.name);
				foodContainers[i].container.gameObject.GetComponent<MeshRenderer>().enabled = false;
			}
		}
	}

	//Item list
	public List<string> GetItemList()
	{
		List<string> _keyCount = new List<string>(_items.Keys);
		return _keyCount;
	}

	//get how many items
	public int GetItemCount(string name)
	{
		if (_items.ContainsKey(name))
		{
			return _items[name];
		}
		return 0;
	}

	//instantiate food with item list(key value pair)
	public void InstantiateItem()
	{
		List<string> indexKeys = new List<string>(_items.Keys);

		// Fills plates from the key list starting at _moveIndex, for example _moveIndex 2 puts key
		// 2 on plate 0, and stops at whichever runs out first.
		for (int i = 0; i + _moveIndex < indexKeys.Count && i < foodContainers.Count; i++)
		{
			if (_items.ContainsKey(indexKeys[i + _moveIndex]) && foodContainers[i].container.gameObject.GetComponent<MeshRenderer>().enabled == false)
			{
				Regex r = new Regex(@"\d+");//number
				Match m = r.Match((indexKeys[i + _moveIndex]));
				// A key must contain a digit, otherwise m.Value is empty and taking index 0
				// throws.
				char d = m.Value.ToCharArray()[0];
				string dName;
				string _str = indexKeys[i + _moveIndex].Split(d)[0];
				// The folder name is the part before the first digit, with trailing dashes trimmed
				// and everything up to the first dash dropped.
				dName = _str.TrimEnd(new char[] { '-' });//for eg TAN- -2-3 
				dName = dName.Substring(dName.IndexOf('-') + 1);

				foodContainers[i].container.GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/food/"+ dName +"/" + indexKeys[i + _moveIndex], typeof(Texture)) as Texture;
				if (_items[indexKeys[i + _moveIndex]] > 0)
				{
					foodContainers[i].container.GetComponent<MeshRenderer>().enabled = true;
					foodContainers[i].count.text = 0.ToString();
				}
				foodContainers[i].count.text = _items[indexKeys[i + _moveIndex]].ToString();
				// The count shown is taken before the decrement, so an item placed on a plate
				// leaves the stored count.
				RemoveItem(indexKeys[i + _moveIndex]);
			}
		}
		Save(); // save item
	}

	//move the food left each count..
	public void MoveFoodLeft()
	{
		HideFoodContainers();
		DeleteItems();

		// Paging happens only with at least 3 keys; going left from 0 wraps to the last page
		// offset, Count minus plate count.
		if (_items.Count >= 3)
		{
			if (_moveIndex <= 0)
			{
				_moveIndex = _items.Count - foodContainers.Count;
			}
			else
			{
				_moveIndex--;
			}
		}
		InstantiateItem();
	}

	public void MoveFoodRight()
	{
		HideFoodContainers();
		DeleteItems();

		if (_items.Count >= 3)
		{
			if (_moveIndex >= _items.Count - foodContainers.Count)
			{
				_moveIndex = 0;
			}
			else
			{
				print("radiNesto");
				_moveIndex++;
			}
		}
		InstantiateItem();
	}

	//if there is any empty container slot when foods are moving...
	//fill the empty container
	public void FillEmptySlots()
	{
		for (int i = 0; i < foodContainers.Count; i++)
		{
			if (foodContainers[i].container.GetComponent<MeshRenderer>().enabled == false)
			{
				HideFoodContainers();
				DeleteItems();
				InstantiateItem();
			}
		}
	}

	//Save the food name and its count( key value pair )
	public void Save()
	{
		string _str = string.Empty;//set empty string
		foreach (KeyValuePair<string, int> pair in _items)
		{//for each loop of original dictionary _items
			// The format is "key*value*" pairs, so keys must not contain '*'.
			_str += pair.Key + "*" + pair.Value + "*";//containers are splited by *
		}//"key" "value"
		PlayerPrefs.SetString("_items", _str);
		PlayerPrefs.Save();
	}

	//Load data..
	public void Load()
	{
		string _str = PlayerPrefs.GetString("_items", string.Empty);
		if (_str != string.Empty)
		{
			_items = new Dictionary<string, int>(); //if _str isn't empty set _items as the new dictionay
			string[] _key = _str.Split('*');
			// The trailing '*' adds an empty last element, which the length minus 1 bound skips.
			for (int i = 0; i < _key.Length - 1; i += 2)
			{ //we are currently at even numbers which are food names
				// Zero counts are loaded as 1, so a saved 0 can never hide an item.
				if (int.Parse(_key[i + 1]) == 0)
				{ //add key and its value "+1(1 because if it is 0, item can't be accssible)
					_items.Add(_key[i], int.Parse(_key[i + 1]) + 1);
				}
				else
				{
					_items.Add(_key[i], int.Parse(_key[i + 1])); // add key and its value
				}

			}
		}
	}
}
