/*
 * A candy pickup that loops the "CandyR" animation. On contact with the player it shows its
 * particle object, adds a point through CandyScore.AddPoint, plays a sound with varied pitch and
 * resets rightScript.brBombonica.
 */
using UnityEngine;

public class CandyScript : MonoBehaviour
{

    Animator animator;
    public GameObject particle;
    
    /// <summary>
    /// Set on the first pickup, so further contacts during the 0.5 seconds before removal add no
    /// more points.
    /// </summary>
    bool candy = false;

    static Quaternion rotationUniform;

    void Start()
    {

        animator = transform.GetComponentInChildren<Animator>();
        if (animator == null)
        {
            Debug.LogError("Didn't find animator!");
        }
        else
        {
            animator.Play("CandyR");
        }

    }

    void OnEnable()
    {

        // OnEnable runs before Start and again on each re-enable, so the animator is fetched here
        // as well.
        animator = transform.GetComponentInChildren<Animator>();
        animator.Play("CandyR");
    }
    /// <summary>
    /// The first player contact adds one point; the candy is removed after 0.5 seconds so its sound
    /// and particles can play.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Player" && !candy)
        {
            
            particle.SetActive(true);
            animator.Play("CandyR");
            candy = true;



            CandyScore.AddPoint();

            GetComponent<AudioSource>().pitch = Random.Range(0.9f, 1.1f);
            GetComponent<AudioSource>().Play();
            Destroy(gameObject, 0.5f);

            rightScript.brBombonica = 0;

        }
    }


}
