using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tic-tac-toe on nine GridSpace buttons: the player writes X, then the game answers with an O
/// in a free cell after a short delay. A row, column or diagonal of one side wins and ends the
/// game; a full board is a draw.
/// </summary>
public class GameCont : MonoBehaviour {

	// The nine cells, row by row.
	public GridSpace[] board;
	public Text result;
	public float answerDelay = 0.5f;

	// Only while this is true do the player's taps count.
	public bool playerMove;

	private string side;
	private int moves;

	private static readonly int[][] lines = {
		new[] {0, 1, 2}, new[] {3, 4, 5}, new[] {6, 7, 8},
		new[] {0, 3, 6}, new[] {1, 4, 7}, new[] {2, 5, 8},
		new[] {0, 4, 8}, new[] {2, 4, 6}
	};

	void Awake()
	{
		foreach (GridSpace space in board)
		{
			space.SetGameControllerReference(this);
		}
		side = "X";
		moves = 0;
		playerMove = true;
	}

	public string GetPlayerSide()
	{
		return side;
	}

	public void EndTurn()
	{
		moves++;
		if (lines.Any(line => line.All(i => board[i].buttonText.text == side)))
		{
			GameOver(side);
		}
		else if (moves >= board.Length)
		{
			GameOver("");
		}
		else
		{
			side = side == "X" ? "O" : "X";
			playerMove = side == "X";
			if (!playerMove)
			{
				StartCoroutine(Answer());
			}
		}
	}

	IEnumerator Answer()
	{
		yield return new WaitForSeconds(answerDelay);
		GridSpace[] free = board.Where(space => space.button.interactable).ToArray();
		// The game plays its O through the same cell code as the player's tap.
		playerMove = true;
		free[Random.Range(0, free.Length)].SetSpace();
	}

	void GameOver(string winner)
	{
		playerMove = false;
		foreach (GridSpace space in board)
		{
			space.button.interactable = false;
		}
		result.text = winner == "" ? "Draw" : winner + " wins";
	}
}
