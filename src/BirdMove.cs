/*
 * Drives the player bird: it picks the bird's animation from a saved choice, flaps with sideways
 * force on a tap or Space, flips to face its horizontal motion and dies on touching a
 * "triggerWalls" trigger. Update reads input and sets the static didFlap flag, which FixedUpdate
 * consumes to fire the "DoFlap" animator trigger. Static fields such as pravacPticeDesno and
 * rightScript.brBombonica outlive scene loads, so each exit path here resets them before loading.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BirdMove : MonoBehaviour
{
    public GameObject GameOverObject;
    
    public RuntimeAnimatorController anim_1;
    public RuntimeAnimatorController anim_2;
    public RuntimeAnimatorController anim_3;
    public RuntimeAnimatorController anim_4;
    public RuntimeAnimatorController anim_5;
    public RuntimeAnimatorController anim_6;

    public float jumpHeight;
    public static float fixSpeed;
    public static int nivo = 11;
    public static int vidljivoSiljaka = 11;

    private Animator animator;

    /// <summary>
    /// Stays true until the first flap; while it is true, Escape goes to the main menu instead of
    /// restarting the run.
    /// </summary>
    private bool ka_mainMenu = true;
    public static bool didFlap;
    private bool dead;
    private float deathCooldown;
    private float StartTime;
    /// <summary>
    /// The shared flight direction, true for right, read on each flap to sign the sideways force.
    /// </summary>
    public static bool pravacPticeDesno = true;
    private bool int_called = false;

    private int gameOverBrojac;

    private static Dictionary<string, int> js;

    void Start()
    {
        RuntimeAnimatorController correct_anim = anim_1;

        string key = "izabranaPtica";

        // A missing key gives "1", which selects anim_2; any value outside "0" to "5" keeps
        // anim_1.
        string PlayerBird_current = PlayerPrefs.GetString(key, "1");

        Debug.Log("birdmove '" + PlayerBird_current + "'");

        switch (PlayerBird_current)
        {
            case "0":
                correct_anim = anim_1;
                break;
            case "1":
                correct_anim = anim_2;
                break;
            case "2":
                correct_anim = anim_3;
                break;
            case "3":
                correct_anim = anim_4;
                break;
            case "4":
                correct_anim = anim_5;
                break;
            case "5":
                correct_anim = anim_6;
                break;
        }


        deathCooldown = 1f;
        StartTime = Time.realtimeSinceStartup;
        animator = transform.GetComponentInChildren<Animator>();
        if (animator == null)
        {
            Debug.LogError("Didn't find animator!");
        }
        else
        {
            animator.runtimeAnimatorController = correct_anim;
        }
        GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 0));
        ka_mainMenu = true;
    }

    void Update()
    {
        
        float horizontalVelocity = GetComponent<Rigidbody2D>().velocity.x;
        Vector3 theScale = gameObject.transform.localScale;

       
        // Negative velocity mirrors the sprite with a scale x of -1, while zero or positive
        // velocity keeps 1, so a bird at rest faces right.
        if (horizontalVelocity < 0)
        {
            theScale.x = -1;
            gameObject.transform.localScale = theScale;
        }
        else
        {
            theScale.x = 1;
            gameObject.transform.localScale = theScale;
        }
        if (dead)
        {
            
            deathCooldown -= Time.deltaTime;
            if (!int_called)
            {
                                int_called = true;
            }

            if (deathCooldown <= 0f)
            {
            }
        }
        else
        {
            // Flapping works only while the gravity scale is exactly 1; GameOverScript sets it to
            // 0.
            if (transform.GetComponent<Rigidbody2D>().gravityScale == 1)
            {
                if (Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
                
                {
                    ka_mainMenu = false;
                    didFlap = true;
                    GetComponent<AudioSource>().Play();
                    int levo_desno = 1;
                    if(pravacPticeDesno == false)
                        levo_desno = -1;
                    // Zeroing the velocity first makes every flap give the same push whatever the
                    // earlier motion. With fixSpeed 20 and facing left, the force is (-120,
                    // jumpHeight).
                    GetComponent<Rigidbody2D>().velocity = Vector3.zero;
                    GetComponent< Rigidbody2D>().AddForce(new Vector2( (100+fixSpeed)* levo_desno, jumpHeight));
                                    }
            }
            // Escape is ignored here for 0.7 seconds after Start.
            if (Time.realtimeSinceStartup - StartTime >0.7f && ka_mainMenu &&Input.GetKeyDown(KeyCode.Escape))
            {
                rightScript.brBombonica = 0;
                        pravacPticeDesno = true;
                Application.LoadLevel("MainMenu");
            }
        }
    }

    void FixedUpdate()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            Reset();
        }
        if (Input.GetKeyDown(KeyCode.M))
        {
            Application.LoadLevel(0);
        }
        if (!ka_mainMenu && Input.GetKeyDown(KeyCode.Escape))
        { 
            // If the game-over panel is showing, an interstitial ad is requested before the panel
            // is hidden and the scene restarts.
            if (GameOverObject.activeInHierarchy == true)
            {
                adsUnity.ShowInterstitial("AdvBirds");
                GameOverObject.SetActive(false);  
            }

            StartTime = Time.realtimeSinceStartup;
            rightScript.brBombonica = 0;
            pravacPticeDesno = true;
            Application.LoadLevel("Scene");
          }

        if (dead)
            return;

        if (didFlap)
        {
            animator.SetTrigger("DoFlap");
            didFlap = false;
        }
    }


    void OnTriggerEnter2D(Collider2D collider)
    {
        // The dead flag makes only the first wall contact count. The "Dupli" object then gets
        // DajPare1, which picks the end-of-run panel.
        if (collider.tag == "triggerWalls" && !dead)
        {
            animator.SetTrigger("Death");
            dead = true;
            gameOverBrojac = 0;
            GameObject.Find("Dupli").SendMessage("DajPare1");
           
            GetComponent<AudioSource>().pitch = Random.Range(0.8f, 1.2f);
            GetComponent<AudioSource>().Play(); 
            // The object is removed after 1.5 seconds, which leaves time for the death animation
            // and sound.
            Destroy(gameObject,1.5f);
          }
        
    }



    /// <summary>
    /// Clears the shared candy counter and direction, then reloads the current level, so the new
    /// run starts facing right.
    /// </summary>
    public static void Reset()
    {
        rightScript.brBombonica = 0;
        pravacPticeDesno = true;
        Application.LoadLevel(Application.loadedLevel);
       
    }
}
