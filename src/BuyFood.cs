/*
 * Buys the clicked shelf food when the kitchen chooser KujnaBiraj is hidden, the item's renderer
 * is visible and coins cover food.Price. It takes the coins, stores the texture name in the
 * inventory, spawns a textured copy of the shelf's shared prefab just in front of the item, adds
 * it to foodInCart and plays MoneyIma; too few coins play MoneyNema. Until the "firstLaunch" key
 * exists, EatFood.TutorijalKupio allows only one purchase, and later clicks play MoneyNema.
 */
using UnityEngine;

public class BuyFood : MonoBehaviour {

	public AudioSource GlobalSource;
	public AudioClip MoneyIma;
	public AudioClip MoneyNema;
	[HideInInspector]
	public Food food;
	private GameObject _foodPrefab;
	private GameObject _foodCopy;
	private Vector3 _instantiatePosition;
	private Quaternion _instantiateRotation;
	private Material _newFoodMaterial;
	
	public void Awake () {
	}

	public void OnMouseDown()
	{
		if (!PlayerPrefs.HasKey ("firstLaunch")) {
			if (!EatFood.TutorijalKupio) {
				if (Managers.Room.KujnaBiraj.activeInHierarchy == false) {
					// A price equal to the coins counts as affordable, so the else-if below only
					// handles higher prices.
					if (gameObject.GetComponent<Renderer> ().enabled && food.Price <= Managers.Coin.value) {
						EatFood.TutorijalKupio = true;
						
						Managers.Coin.RemoveCoins (food.Price);
						Managers.Inventory.AddItem (gameObject.GetComponent<Renderer> ().material.mainTexture.name);
						
						
						_foodPrefab = Managers.FoodShelf.foodPrefab;
						// Offsets the copy 0.1 along world z, so an item at (1, 2, 3) spawns at
						// (1, 2, 3.1).
						_instantiatePosition = gameObject.transform.position + new Vector3 (0, 0, 0.1f);
						_instantiateRotation = gameObject.transform.rotation;
						_newFoodMaterial = new Material (Shader.Find ("Standard"));
						_newFoodMaterial.CopyPropertiesFromMaterial (gameObject.GetComponent<Renderer> ().material);
						
						_newFoodMaterial.mainTexture = gameObject.GetComponent<Renderer> ().material.mainTexture;
						// The prefab itself gets the new material before Instantiate so that the
						// copy carries the clicked item's texture; each purchase replaces it.
						_foodPrefab.GetComponent<Renderer> ().material = _newFoodMaterial;
						
						_foodCopy = Instantiate (_foodPrefab, _instantiatePosition, _instantiateRotation) as GameObject;
						
						GlobalSource.clip = MoneyIma;
						GlobalSource.Play ();
						
						Managers.FoodShelf.foodInCart.Add (_foodCopy);
					} else if (gameObject.GetComponent<Renderer> ().enabled && food.Price >= Managers.Coin.value) {
						GlobalSource.clip = MoneyNema;
						GlobalSource.Play ();
					}
				}
			} else {
				GlobalSource.clip = MoneyNema;
				GlobalSource.Play ();
			}
		} else if (Managers.Room.KujnaBiraj.activeInHierarchy == false) 
		{ 
			if (gameObject.GetComponent<Renderer> ().enabled && food.Price <= Managers.Coin.value)
			{
				Managers.Coin.RemoveCoins(food.Price);
				Managers.Inventory.AddItem(gameObject.GetComponent<Renderer>().material.mainTexture.name);
				_foodPrefab = Managers.FoodShelf.foodPrefab;
				_instantiatePosition = gameObject.transform.position + new Vector3(0, 0, 0.1f);
				_instantiateRotation = gameObject.transform.rotation;
				_newFoodMaterial = new Material(Shader.Find("Standard"));
				_newFoodMaterial.CopyPropertiesFromMaterial(gameObject.GetComponent<Renderer>().material);
				_newFoodMaterial.mainTexture = gameObject.GetComponent<Renderer>().material.mainTexture;
				_foodPrefab.GetComponent<Renderer>().material = _newFoodMaterial;
				_foodCopy = Instantiate(_foodPrefab, _instantiatePosition, _instantiateRotation) as GameObject;
				GlobalSource.clip = MoneyIma;
				GlobalSource.Play();
				Managers.FoodShelf.foodInCart.Add(_foodCopy);
			} else if (gameObject.GetComponent<Renderer> ().enabled && food.Price >= Managers.Coin.value)
			{
				GlobalSource.clip = MoneyNema;
				GlobalSource.Play();
			}
		} 
				
	}

	public void BuyGame()
	{
	}
}
