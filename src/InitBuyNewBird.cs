/*
 * Builds the six-row bird list. It stretches the tagged background over the camera view and
 * creates one tile per bird: an unlocked tile shows the bird's sprite and a locked tile shows its
 * price. The tiles are kept in the static birds array. After a purchase, SelectGFX destroys those
 * tiles and sets osvezi, and Update rebuilds the list on the next frame.
 */
using UnityEngine;

public class InitBuyNewBird : MonoBehaviour {

	public GameObject Cube;
	public GameObject TransO;
	public GameObject birdParent;


	public Sprite birdGfx0;
	public Sprite birdGfx1;
	public Sprite birdGfx2;
	public Sprite birdGfx3;
	public Sprite birdGfx4;
	public Sprite birdGfx5;
     


	private GameObject tile;
	public static GameObject[] birds = null;
	private Vector3 pos;
	public static bool osvezi=false;



	// Use this for initialization
	void Start () {

		//Find the background and scale it to the screen resolution
		GameObject bkg = GameObject.FindGameObjectWithTag("Background");
		SpriteRenderer bg = bkg.GetComponent<SpriteRenderer>();
		// Orthographic size is half the visible height, so size 5 on a 1080x1920 screen gives a 10
		// by 5.625 unit view, which the scale below divides by the sprite's size.
		float objectHeight = Camera.main.orthographicSize * 2;
		float objectWidth = objectHeight / Screen.height *  Screen.width ;
		bg.transform.localScale = new Vector3(objectWidth / bg.sprite.bounds.size.x, objectHeight / bg.sprite.bounds.size.y, 1);








		birds = new GameObject[6];


		// Bird 0 is forced unlocked, so at least one tile is usable.
		PlayerPrefs.SetInt ("Unlocked0", 1);
		iscrtajListu ();

	}

	private void iscrtajListu(){
		
		
		Vector2 worldTopCorner = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width*0.5f, 0.2f));
		
		
		
		for (int i = 0; i < 6; i++) {
			int unlocked=PlayerPrefs.GetInt ("Unlocked" + i, 0);
			Debug.Log ("Unlocked" + i+"="+unlocked);
			if (unlocked>0){
				// Unlocked birds get a TransO tile and locked ones a Cube tile; this spawn
				// position is replaced after parenting.
				tile =(GameObject) Instantiate(TransO,new Vector3(0, 2-i*Cube.GetComponent<Renderer>().bounds.size.y,0),Quaternion.identity);
			} else {
				tile =(GameObject) Instantiate(Cube,new Vector3(1, 2-i*Cube.GetComponent<Renderer>().bounds.size.y, 0), Quaternion.identity);
			}
			
			int price=0;
			switch(i+""){
			case "0":
				price = 0;
				break;
			case "1":
				price = 5;
				break;
			case "2":
				price = 30;
				break;
			case "3":
				price = 100;
				break;
			case "4":
				price = 120;
				break;
			case "5":
				price = 150;
				break;
			}
			
			// A Value child marks a locked tile and shows the price; otherwise the BirdSprite
			// child gets sprite i.
			Transform tileChild = tile.transform.Find ("Value");
			if (tileChild)
			tileChild.GetComponent<TextMesh>().text=""+price;
			else {
				tileChild = tile.transform.Find ("BirdSprite");
				if (tileChild) {
				switch(i+""){
				case "0":
					tileChild.GetComponent<SpriteRenderer>().sprite=birdGfx0;
					break;
				case "1":
					tileChild.GetComponent<SpriteRenderer>().sprite=birdGfx1;
					break;
				case "2":
					tileChild.GetComponent<SpriteRenderer>().sprite=birdGfx2;
					break;
				case "3":
					tileChild.GetComponent<SpriteRenderer>().sprite=birdGfx3;
					break;
				case "4":
					tileChild.GetComponent<SpriteRenderer>().sprite=birdGfx4;
					break;
				case "5":
					tileChild.GetComponent<SpriteRenderer>().sprite=birdGfx5;
					break;
				}
				}
			}
			
			// The index string is what SelectGFX and SelectBird read from their parent's name.
			tile.name=""+i;
			birds[i]=tile;
			
			
			birds[i].transform.parent=birdParent.transform;
			// Rows are centred and step down 1.18 cube heights, so with height 1 row 2 sits at y
			// 0.64.
			birds[i].transform.position=new Vector3(worldTopCorner.x, 3 - i* Cube.GetComponent<Renderer>().bounds.size.y * 1.18f , -1.5f);
		}
		
		
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))  { 
			Application.LoadLevel ("MainMenu");
		}


		if (osvezi) {
			osvezi = false;
			
			iscrtajListu();
		}


	}
}
