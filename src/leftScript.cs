using UnityEngine;
using System.Collections;

public class leftScript : MonoBehaviour {
	public GameObject candy;
	public GameObject candyP;
	private float x;
	private float y;
	private float z;
	private int[] niz;
	private Vector3 pos;
	private GameObject spawnedCandy;


	// Use this for initialization
	void Start () {
	
		niz = new int[50];
	}
	

	void Update () {
	
	}

	//metoda koja random popunjava niz od 50 elemenata
	//broj jedinica u nizu je odredjen nivoom
	private void rndNiz()
	{
		// Level rises by one every 4 points: score 0–3 gives level 1, score 8 gives level 3.
		BirdMove.nivo = Score.score / 4 + 1;   
		         
		//prvo se sve vrednosti niza postavljaju na 0
		for (int i=0;i<50;i++)
		{
			niz[i] = 0;
		}
		
		
		//postavlja se toliko elemenata niza na jedinicu koliki je trenutni nivo
		//(jedinica na odgovarajucem mestu u nizu oznacava
		//da se odgovarajuca igla prikazuje)
		for (int i=0;i<BirdMove.nivo && i<niz.Length;i++)
			niz[i] = 1;
		
		//ako je nivo veci ili jednak broju vidljivih igala,
		//prvi element niza se postavlja na 0
		if (BirdMove.nivo>=BirdMove.vidljivoSiljaka)
			niz[0] = 0;
		
		
		//random razmena elemenata niza
		for (int i=0;i<50;i++)
		{
			// Swaps only touch indices below vidljivoSiljaka, so ones placed beyond that count
			// never move into the visible range.
			int a = UnityEngine.Random.Range(0,BirdMove.vidljivoSiljaka);
			int b = UnityEngine.Random.Range(0,BirdMove.vidljivoSiljaka);
			
			int c = niz[a];
			niz[a] = niz[b];
			niz[b] = c;			
		}
	}

	//na svaki ulazak pticice (collider), mesa se niz koji odredjuje pojavljivanje igala, tj
	//menja se vidljivost odredjenih igala
	private void OnTriggerEnter2D(Collider2D collider)
	{
		// Only the bird triggers scoring, spikes and candy; the right side retract below runs for
		// any collider.
		if (collider.tag == "Player") {

		    //pamti se strana sa koje se dolazi
			BirdMove.pravacPticeDesno = false;

		    //random mesanje igala sa vidljivim mestima
			rndNiz ();



		    //za sve iglecice menja vidljivost
			for (int i = 0; i < BirdMove.vidljivoSiljaka; i++) {
				mainLeft spike = initL.spikes_left [i].gameObject.GetComponent<mainLeft> ();
				if (niz [i] > 0) {
					spike.Expand = true;
				}
			}

		    //zvuk dobija random pitch iz intervala
			GetComponent<AudioSource>().Play();
			// Pitch is set after Play, so the new random pitch applies to the sound now playing.
			GetComponent<AudioSource>().pitch = Random.Range (0.8f,1.2f);

		    //poziva se skript za skor
			Score.AddPoint();

			// brBombonica is shared with rightScript, so only one candy is spawned until that flag
			// is reset to 0.
			if (rightScript.brBombonica == 0) {

				// Candy x is kept 1.3 to 1.4 world units in from the left screen edge.
				x = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0,0,0)).x + 1.3f, Camera.main.ScreenToWorldPoint(new Vector3(0,0,0)).x + 1.4f);
				y = Random.Range(Camera.main.ScreenToWorldPoint(new Vector3(0,Screen.height,0)).y -1.1f,Camera.main.ScreenToWorldPoint(new Vector3(0,0,0)).y + 2.8f); 
				pos = new Vector3(x, y, 0);
				
				spawnedCandy = Instantiate(candy, pos, Quaternion.identity) as GameObject;
				rightScript.brBombonica = 1;
				spawnedCandy.transform.parent = candyP.transform;		
				// The candy is placed back at pos half a second after spawning, overriding any
				// movement in between.
				StartCoroutine(setCandyPos());
			}
		}



		//igle sa desne strane se vracaju
		foreach( Transform spikes_right in initR.spikes_right)
		{
			mainRight spike = spikes_right.gameObject.GetComponent<mainRight>();

			// Hitting the left wall pulls back every right spike, whatever was expanded.
			spike.Retract = true;
		}
	
	}

	IEnumerator setCandyPos() {

		yield return new WaitForSeconds(0.5f);
		spawnedCandy.transform.position = pos;

	}
}
