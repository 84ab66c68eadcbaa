using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns the object about its z axis at speed degrees per second, only while
/// GameManager.CurrentState is Playing. ChangeDirection reverses the turn.
/// </summary>
public class Spin : MonoBehaviour {

    public float speed = 251;
    private float direction = 1;

	void FixedUpdate () {
        if (GameManager.CurrentState == GameManager.GameState.Playing)
            transform.Rotate(new Vector3(0, 0, direction) * speed * Time.fixedDeltaTime);
        
	}
    public void ChangeDirection()
    {
        direction *= -1;
    }
}
