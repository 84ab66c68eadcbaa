/*
 * Loads Items.json from streaming assets once and turns its sections into typed lists of Item and
 * Food, which other code looks up by room and category strings. Startup parses the file and
 * creates the two aggregate lists. It then fills each category list through GetItems or GetFood,
 * which also append every record to allItemsList or allFoodList. GetItemList and GetFoodList only
 * map strings to those prebuilt lists, while GetLevelList and GetStringValue read the parsed JSON
 * held in _data directly, so all of them need Startup to have run first.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;

public class DatabaseManager : MonoBehaviour,IGameManager
{

	public ManagerStatus status {get;private set;}
	
	/// <summary>
	/// _result holds the raw JSON text and _data its parsed tree; both stay set after LoadJSONData,
	/// and every later read goes through _data.
	/// </summary>
	private string _filePath;
	private string _result = string.Empty;
	private JsonData _data;

	public List<Item> allItemsList { get; private set;}
	public List<Item> livingTvList { get; private set;}
	public List<Item> livingCarpetList { get; private set;}
	public List<Item> livingWallList { get; private set;}
	public List<Item> livingFloorList { get; private set;}
	public List<Item> livingPictureList { get; private set;}
	public List<Item> livingUkrasiList { get; private set;}

	public List<Item> kitchenFridge1List {get; private set;}
	public List<Item> kitchenTableList{ get; private set;}
	public List<Item> kitchenWindowList { get; private set;}
	public List<Item> kitchenFridge2List { get; private set;}

	public List<Item> wcTileList{ get; private set;}
	public List<Item> wcToiletList { get; private set;}
	public List<Item> wcCarpetList{ get; private set;}
	public List<Item> wcCurtainList{ get; private set;}
	public List<Item> wckadaList{ get; private set;}
	public List<Item> wcWallList { get; private set;}
	public List<Item> wcPlockeList { get; private set;}

	public List<Item> bedLampList { get; private set;}
	public List<Item> bedWallList { get; private set;}
	public List<Item> bedClothesList{ get; private set;}
	public List<Item> WallPictures { get; private set;}
	public List<Item> Posteljina { get; private set;}
	public List<Item> SlikeList { get; private set;}

	public List<Food> allFoodList { get; private set;}
	public List<Food> dessertsList{ get; private set;}
	public List<Food> drinksList{ get; private set;}
	public List<Food> fastFoodList{ get; private set;}
	public List<Food> fruitsList{ get; private set;}
	public List<Food> mealsList{ get; private set;}
	public List<Food> potionsList{ get; private set;}
	public List<Food> vegetablesList{ get; private set;}

	public List<Item> hatsList { get; private set;}
	public List<Item> glassesList { get; private set;}
	public List<Item> eyesList { get; private set;}
	public List<Item> clothesList { get; private set;}
	public List<Item> furList { get; private set;}
	public List<Item> sminkaList { get; private set;}
	public List<Item> sminka1List { get; private set;}
	public List<Item> maskaList { get; private set;}



	public void Startup()
	{
		LoadJSONData();

		status = ManagerStatus.Started;

		// These aggregates must exist before the GetItems and GetFood calls below, since each call
		// appends to them; GetLevelList later scans allItemsList.
		allItemsList = new List<Item> ();
		allFoodList = new List<Food> ();

		// Each key pair here must match the strings GetItemList switches on, or the list is built
		// but cannot be reached through it.
		livingTvList = GetItems ("living-room", "tv");
		livingCarpetList = GetItems ("living-room", "carpet");
		livingWallList = GetItems ("living-room", "wall");
		livingFloorList = GetItems ("living-room", "floor");
		livingPictureList= GetItems ("living-room", "picture");

		kitchenWindowList = GetItems ("kitchen", "window1");
		kitchenTableList = GetItems ("kitchen", "table");
		kitchenFridge1List = GetItems ("kitchen", "fridge1");
		kitchenFridge2List = GetItems ("kitchen", "fridge2");

		wcTileList = GetItems ("wc", "tile");
		wckadaList = GetItems ("wc", "kada");
		wcCarpetList = GetItems ("wc", "carpetwc");
		wcCurtainList = GetItems ("wc", "curtain");
		wcWallList = GetItems ("wc", "wall1");
		wcPlockeList = GetItems ("wc", "plocke");

		bedClothesList = GetItems ("bed-room", "bedclothes");
		bedWallList = GetItems ("bed-room", "wallspavaca");
		Posteljina = GetItems ("bed-room", "posteljina");
		bedLampList = GetItems ("bed-room", "lamp");

		dessertsList = GetFood ("desserts");
		drinksList = GetFood ("drinks");
		fastFoodList = GetFood ("fast-food");
		fruitsList = GetFood ("fruits");
		mealsList = GetFood ("meals");
		potionsList = GetFood ("potions");
		vegetablesList = GetFood ("vegetables");

		hatsList = GetItems ("wardrobe", "hats");
		glassesList = GetItems ("wardrobe", "glasses");
		maskaList = GetItems ("wardrobe", "maska");
		eyesList = GetItems ("wardrobe", "eyes");
		clothesList = GetItems ("wardrobe", "clothes");
		furList = GetItems ("wardrobe", "fur");

	}

	void LoadJSONData()
	{
		_filePath = Application.streamingAssetsPath + "/Items.json";
		
		// On platforms where the streaming assets path is a URL, such as inside an Android
		// package, File cannot read it, so the file is fetched with WWW instead.
		if (_filePath.Contains ("://")) 
		{
			WWW www = new WWW(_filePath);
			
			// This empty loop spins until the download finishes, blocking the calling frame so
			// that _result is filled before parsing.
			while(!www.isDone)
			{
			}
			_result = www.text;
		
		}
		else
		{
			_result = File.ReadAllText(_filePath);
		}
		
		_data = JsonMapper.ToObject (_result);
	}

	/// <summary>
	/// Builds one Item per element of the JSON array at _data[JLevel0][JLevel1], adding each one to
	/// both the returned list and allItemsList; an absent section or field, or a non-integer
	/// levelUnlock or price, makes the lookup or cast throw.
	/// </summary>
	List<Item> GetItems(string JLevel0, string JLevel1)
	{
		JsonData itemData = _data [JLevel0][JLevel1];
		
		List<Item> tempList = new List<Item> ();
		
		for(int i=0; i<itemData.Count;i++)
		{
			// The last-but-one argument is true exactly when a PlayerPrefs key equal to the item's
			// id exists, so saved state keyed by id carries into the new Item.
			Item item = new Item( itemData[i]["id"].ToString (), 
				itemData[i]["title"].ToString (), 
				(int)itemData[i]["levelUnlock"], 
				(int)itemData[i]["price"],	
				PlayerPrefs.HasKey (itemData[i]["id"].ToString ()),false);

			tempList.Add(item);
			allItemsList.Add(item);
		}	
		return tempList;
	}

	/// <summary>
	/// Returns the very list built in Startup, not a copy, so changes made by the caller alter the
	/// stored category; an unknown category prints a message, and an unknown room silently yields a
	/// new empty list.
	/// </summary>
	public List<Item> GetItemList(string JLevel0, string JLevel1)
	{
		List<Item> tempList = new List<Item> ();

		switch(JLevel0)
		{
			case"living-room":
				switch(JLevel1)
			{
			case "tv":
				tempList = livingTvList;		break;
			case "carpet":
				tempList = livingCarpetList;	break;
			case "wall":
				tempList = livingWallList;		break;
			case "floor":
				tempList = livingFloorList;		break;
			case "picture":
				tempList = livingPictureList;	break;

			default:
				print("Item list does not exist!!!");
				break;
			}
				break;

			case"kitchen":
				switch(JLevel1)
			{
				case "table":
					tempList = kitchenTableList;		break;
				case "fridge1":
					tempList = kitchenFridge1List;		break;
				case "fridge2":
					tempList = kitchenFridge2List;		break;
				case "window1":
					tempList = kitchenWindowList;	break;

			default:
				print("Item list does not exist!!!");
				break;
			}
				break;

			case"wc":
				switch(JLevel1)
			{
				case "plocke":
					tempList = wcPlockeList;		break;
				case "wall1":
					tempList = wcWallList;		break;
				case "carpetwc":
					tempList = wcCarpetList;		break;
				case "curtain":
					tempList = wcCurtainList;		break;
				case "kada":
					tempList = wckadaList;	break;
				case "tile":
					tempList = wcTileList;	break;
			
			default:
				print("Item list does not exist!!!");
				break;
			}
				break;
			
			case"bed-room":
				switch(JLevel1)
			{
				case "bedclothes" :
					tempList = bedClothesList;		break;
				case "posteljina" :
					tempList = Posteljina;		break;
				case "wallspavaca":
					tempList = bedWallList;		break;
				case "lamp":
					tempList = bedLampList;		break;

			default:
				print("Item list does not exist!!!");
				break;
			}
				break;		

			case"wardrobe":
				switch(JLevel1)
			{
				case "hats":
					tempList = hatsList;		break;
				case "glasses":
					tempList = glassesList;		break;
				case "maska":
					tempList = maskaList;		break;
				case "eyes":
					tempList = eyesList;		break;
				case "clothes":
					tempList = clothesList;		break;
				case "fur":
					tempList = furList;		break;
				default:
					print ("Item list does not exist!!!");
					break;
			}
				break;

			default:
			break;

		}
		return tempList;
	}


	/// <summary>
	/// Builds one Level per entry of the Levels array and attaches every item whose LevelUnlock
	/// equals that level's id, e.g. an item with levelUnlock 3 is added to level 3. Food is not
	/// scanned, the result depends on allItemsList having been filled by Startup, and each call
	/// rebuilds the list.
	/// </summary>
	public List<Level> GetLevelList()
	{
		JsonData levelData = _data ["Levels"];			

		List<Level> tempList = new List<Level> ();
		
		for (int i=0; i<levelData.Count; i++) 
		{
			Level level = new Level((int)levelData[i]["id"],(int)levelData[i]["xp"],(int)levelData[i]["coins"]);

			for(int j=0; j<allItemsList.Count;j++)
			{
				if(level.Id == allItemsList[j].LevelUnlock)
				{
					level.AddItem(allItemsList[j].ID,allItemsList[j].Title);
				}
			}

			tempList.Add(level);
		}
		return tempList;
	}

	/// <summary>
	/// Same pattern as GetItems but under the food section, with restors and shelf read as extra
	/// integers; since it is public, each further call appends the same records again to
	/// allFoodList.
	/// </summary>
	public List<Food> GetFood(string JLevel1)
	{


		JsonData itemData = _data["food"][JLevel1];
		
		List<Food> tempList = new List<Food> ();
		
		for(int i=0; i<itemData.Count;i++)
		{
			Food item = new Food( itemData[i]["id"].ToString (), 
			                     itemData[i]["title"].ToString (), 
			                     (int)itemData[i]["levelUnlock"], 
			                     (int)itemData[i]["price"],	
			                     (int)itemData[i]["restors"], 
			                     (int)itemData[i]["shelf"]);			

			tempList.Add(item);
			allFoodList.Add(item);
		}	
		return tempList;
	}




	/// <summary>
	/// Like GetItemList, returns the stored list itself, or a new empty list after printing an
	/// error for an unknown type.
	/// </summary>
	public List<Food> GetFoodList(string JLevel1)
	{
		List<Food> tempList = new List<Food> ();
		
		switch (JLevel1) 
		{
			case "desserts":
				tempList = dessertsList; break;
			case "drinks":
				tempList = drinksList; break;
			case "fast-food":
				tempList = fastFoodList; break;
			case "fruits":
				tempList = fruitsList; break;
			case "meals":
				tempList = mealsList; break;
			case "potions":
				tempList = potionsList; break;
			case "vegetables":
				tempList = vegetablesList; break;
			default:
			print ("ERROR! Non existant food type.");		
			break;
		}
		return tempList;
	}

	/// <summary>
	/// Collects the message field of each element of the array at _data[JLevel0][JLevel1], in file
	/// order; an empty array gives an empty list.
	/// </summary>
	public List<string> GetStringValue(string JLevel0, string JLevel1)
	{
		JsonData ItemData = _data [JLevel0][JLevel1];
		
		List<string> tempList = new List<string> ();
			
		for(int i=0; i<ItemData.Count;i++)
		{
			tempList.Add ( ItemData[i]["message"].ToString ());
		}	
		return tempList;
	
	}




}
