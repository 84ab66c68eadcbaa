using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TicTacToeTests : GameTest
{
    // Makes the game's random O land in the first free cell.
    class FirstChoice : System.Random
    {
        public override int Next(int minValue, int maxValue) => minValue;
    }

    GameCont game;
    GridSpace[] cells;

    // The board as a scene holds it: nine cells whose buttons call SetSpace when tapped.
    void Board()
    {
        Engine.BuildScene(() =>
        {
            cells = Enumerable.Range(0, 9).Select(i =>
            {
                GameObject g = new GameObject("cell " + i);
                GridSpace cell = g.AddComponent<GridSpace>();
                cell.button = g.AddComponent<Button>();
                cell.button.onClick.Add(cell.SetSpace);
                cell.buttonText = new GameObject("text " + i).AddComponent<Text>();
                return cell;
            }).ToArray();
            game = new GameObject("GameCont").AddComponent<GameCont>();
            game.board = cells;
            Scenes.Fill();
        });
    }

    string Marks() => string.Concat(cells.Select(c => c.buttonText.text == "" ? "." : c.buttonText.text));

    [Fact]
    public void XWinsARowAndNoCellCanBePlayedAfterOrTwice()
    {
        UnityEngine.Random.Source = new FirstChoice();
        Board();

        cells[3].button.Click();
        cells[4].button.Click();            // the O is still to come: not the player's move
        Assert.Equal("...X.....", Marks());
        Engine.Run(1);
        Assert.Equal("O..X.....", Marks());

        cells[0].button.Click();            // taken
        cells[4].button.Click();
        Engine.Run(1);
        Assert.Equal("OO.XX....", Marks());

        cells[5].button.Click();
        Assert.Equal("X wins", game.result.text);
        Engine.Run(1);
        cells[8].button.Click();
        Assert.Equal("OO.XXX...", Marks());
    }
}
