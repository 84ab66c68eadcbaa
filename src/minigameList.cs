/*
 * Button handlers that load scenes by build index: 2 and 3 for two games, and 0 to close the list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class minigameList : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    public void OpenCircleGame()
    {
        SceneManager.LoadScene(2);
    }

    public void OpenTapAndJump()
    {
        SceneManager.LoadScene(3);
    }

    public void CloseGameList()
    {
        SceneManager.LoadScene(0);
    }
}
