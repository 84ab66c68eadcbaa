using UnityEngine;
using System.Collections;

/// <summary>
/// Right wall trigger; also owns the static candy flag that leftScript reads.
/// </summary>
public class rightScript : MonoBehaviour {
	public GameObject candy;
	public GameObject candyP;
	private float x;
	private float y;
	private float z;
	private int[] niz;
	private Vector3 pos;
	private GameObject spawnedCandy;
	/// <summary>
	/// Shared candy counter: 1 after a candy is spawned by either wall.
	/// </summary>
	public static int brBombonica = 0;
	public static int NoviScore;


	// Use this for initialization
	void Start () {

		niz = new int[50];

	}

	//metoda koja random popunjava niz od 50 elemenata - kao i u left skriptu
	private void rndNiz()
	{
		// Same level rule as the left wall: one level per 4 points.
		BirdMove.nivo = Score.score / 4 + 1;          
		Debug.Log (BirdMove.nivo+"-nivo"+Score.score);
		for (int i=0;i<50;i++)
		{
			niz[i] = 0;
		}
		

		for (int i=0;i<BirdMove.nivo && i<niz.Length;i++)
			niz[i] = 1;
		
		if (BirdMove.nivo>=BirdMove.vidljivoSiljaka)
			niz[0] = 0;
		
		
		//random razmena elemenata niza
		for (int i=0;i<50;i++)
		{
			int a = Random.Range(0,BirdMove.vidljivoSiljaka);
			int b = Random.Range(0,BirdMove.vidljivoSiljaka);
			
			int c = niz[a];
			niz[a] = niz[b];
			niz[b] = c;			
		}
	}

	private void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.tag == "Player") {

		    //pamti se strana sa koje se dolazi
			BirdMove.pravacPticeDesno = true;
			rndNiz ();

		    //za sve iglecice menja vidljivost
			for (int i = 0; i < BirdMove.vidljivoSiljaka; i++) {
				mainRight spike = initR.spikes_right [i].gameObject.GetComponent<mainRight> ();
				if (niz [i] > 0) {
					spike.Expand = true;
				}
			}
			
		    //zvuk dobija random pitch iz intervala
			GetComponent<AudioSource>().Play();
			GetComponent<AudioSource>().pitch = Random.Range (0.8f,1.2f);
			
		    //poziva se skript za skor
			Score.AddPoint();

			// This wall checks for an existing "candy1" tagged object rather than the shared
			// counter.
			if(GameObject.FindGameObjectWithTag("candy1")== null)
			{

				// Candy x is kept 1.3 to 1.4 world units in from the right screen edge.
				x = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x - 1.3f, Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x - 1.4f);
				// The vertical range starts 1.7 below the top here, not 1.1 as on the left.
				y = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0,Screen.height,0)).y - 1.7f,Camera.main.ScreenToWorldPoint(new Vector3(0,0,0)).y + 2.8f); 
				pos = new Vector3(x, y, 0);

				spawnedCandy = Instantiate(candy, pos, Quaternion.identity) as GameObject;
				brBombonica = 1;
				spawnedCandy.transform.parent = candyP.transform;
				StartCoroutine(setCandyPos());
			}

			
		}
		
		
		
		//igle sa leve strane se vracaju
		foreach( Transform spikes_left in initL.spikes_left)
		{
			mainLeft spike = spikes_left.gameObject.GetComponent<mainLeft>();
			
			// Hitting the right wall pulls back every left spike.
			spike.Retract = true;
		}
		
	}

	IEnumerator setCandyPos() {
		
		yield return new WaitForSeconds(0.5f);
		spawnedCandy.transform.position = pos;
		
	}
	
	
}
