/*
 * Plays the birds mini-game reached from the pet scene: the menu and bird shop, the bird's flight,
 * wall scoring, candies and spikes, the double-candies reward video, the shop and exit dialogs,
 * and the return to the pet with the coin earned. OpenBirds is the shared route into MainMenu.
 * Tests then load Scene directly or tap menu buttons, and check PlayerPrefs, static score fields
 * and scene names. Statics such as Score.score, the CandyScore fields and adsUnity.IMA_rewardVideo
 * keep state across scenes, so tests set them before acting and the video test clears its flag at
 * the end.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BirdsTests : GameTest
{
    // From the pet scene's mini-games menu to the birds' menu.
    void OpenBirds()
    {
        StartGame();
        Managers.Room.gotoMiniGames();
        GameObject.Find("MiniGamesMenu").GetComponent<GameMiniMAnager>().OpenBirds();
        Engine.Run(0.5f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Engine.Step();
    }

    /// <summary>
    /// Bird tiles are named by their index, 0 to 5.
    /// </summary>
    static GameObject Tile(int i) => GameObject.Find(i.ToString());

    [Fact]
    public void TheMenuShowsSixTilesAndBuysALockedBirdWithCandies()
    {
        // 40 candies are enough for the 30-candy bird in tile 2 but not for the 100-candy bird in
        // tile 3.
        PlayerPrefs.SetInt("scoreCandy", 40);
        OpenBirds();
        Engine.Tap(GameObject.Find("BirdsButton"));
        Engine.Step(2);
        Assert.Equal(("BirdSelect", "40"), (Application.loadedLevelName, GameObject.Find("Candies").GetComponent<TextMesh>().text));
        // Tile 0 shows its bird from the start, while locked tile 2 shows a price of 30.
        Assert.NotNull(Tile(0).transform.Find("BirdSprite"));
        Assert.Equal("30", Tile(2).transform.Find("Value").GetComponent<TextMesh>().text);
        Assert.Equal(6, Enumerable.Range(0, 6).Count(i => Tile(i) != null));

        Engine.Tap(Tile(3).transform.Find("Buy").gameObject);              // 100 candies: too dear
        // A refused purchase turns that tile's buy button red.
        Assert.Equal(Color.red, Tile(3).transform.Find("Buy").GetComponent<Renderer>().material.color);
        Engine.Tap(Tile(2).transform.Find("Buy").gameObject);
        Engine.Step();
        // Buying saves the unlock flag for tile 2 and leaves 40 - 30 = 10 candies.
        Assert.Equal((1, 10), (PlayerPrefs.GetInt("Unlocked2"), PlayerPrefs.GetInt("scoreCandy")));
        Assert.NotNull(Tile(2).transform.Find("BirdSprite"));

        Engine.Tap(Tile(2).transform.Find("Select").gameObject);
        Engine.Run(1);
        // Selecting saves the tile index as a string and loads the game scene.
        Assert.Equal("2", PlayerPrefs.GetString("izabranaPtica"));
        Assert.Equal("Scene", Application.loadedLevelName);
    }

    [Fact]
    public void TheBirdWaitsForATapFlapsScoresOnTheWallsAndDiesOnSpikes()
    {
        PlayerPrefs.SetInt("highScore", 0);
        // Clears the private static that records the start screen was seen, so the start screen
        // shows again.
        typeof(StartScreenScript).GetField("sawOnce", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);   // as in a new process
        OpenBirds();
        Engine.LoadScene("Scene");
        Engine.Step(2);
        GameObject bird = GameObject.FindGameObjectWithTag("Player");
        Rigidbody2D body = bird.GetComponent<Rigidbody2D>();
        // Until the first input the bird hangs with zero gravity and the start screen is shown.
        Assert.Equal(0, body.gravityScale);
        Assert.True(GameObject.Find("StartScreen").GetComponent<SpriteRenderer>().enabled);

        // The first Space turns gravity on. The second one flaps, giving upward velocity and the
        // DoFlap trigger.
        Engine.Key(KeyCode.Space);
        Assert.Equal(1, body.gravityScale);
        Engine.Key(KeyCode.Space);
        Assert.True(body.velocity.y > 0);
        Assert.Contains("DoFlap", bird.GetComponentInChildren<Animator>().Triggers);

        // Hitting the right wall scores a point, turns the bird to the left and marks spikes on
        // the left wall to expand.
        Engine.Contact(GameObject.Find("RightWall"), bird);
        Assert.Equal(1, Score.score);
        Assert.False(BirdMove.pravacPticeDesno);
        Assert.Contains(initL.spikes_left, s => s.GetComponent<mainLeft>().Expand);
        GameObject candy = GameObject.Find("Candies").transform.Cast<Transform>().Last().gameObject;
        // Collecting a candy adds one to the static count and one to the saved ScoreNovi.
        Engine.Contact(candy, bird);
        Assert.Equal(1, CandyScore.scoreCandy);
        Assert.Equal(1, PlayerPrefs.GetInt("ScoreNovi"));

        // Touching the spikes shows the game-over object at once. Two seconds later the bird is
        // gone and the score text shows 1.
        Engine.Contact(bird, GameObject.Find("Spikes"));
        Assert.True(GameObject.Find("Dupli").GetComponent<DajPare>().GameOverObject.activeSelf);
        Engine.Run(2);
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
        Assert.Equal("1", GameObject.Find("Score").GetComponent<TextMesh>().text);
        Engine.Tap(GameObject.Find("Retry"));                   // a new game; the best score is kept
        Assert.Equal(1, PlayerPrefs.GetInt("highScore"));
        Assert.NotNull(GameObject.FindGameObjectWithTag("Player"));

        Engine.Step(2);
        Transform candies = GameObject.Find("Candies").transform;       // one candy waits at a time
        int waiting = candies.Cast<Transform>().Count();
        // Two wall hits leave one more candy than before, not two.
        Engine.Contact(GameObject.Find("LeftWall"), GameObject.FindGameObjectWithTag("Player"));
        Engine.Contact(GameObject.Find("LeftWall"), GameObject.FindGameObjectWithTag("Player"));
        Assert.Equal(waiting + 1, candies.Cast<Transform>().Count());
    }

    [Fact]
    public void TheSpikesOfTheWallAheadComeOutOnceAndStayOut()
    {
        OpenBirds();
        Engine.LoadScene("Scene");
        Engine.Step(2);
        GameObject bird = GameObject.FindGameObjectWithTag("Player");
        Engine.Contact(GameObject.Find("RightWall"), bird);
        // Only the spikes marked to expand by this hit are tracked, together with their start
        // positions.
        mainLeft[] left = initL.spikes_left.Select(s => s.GetComponent<mainLeft>()).Where(s => s.Expand).ToArray();
        Vector3[] from = left.Select(s => s.transform.position).ToArray();
        Assert.NotEmpty(left);
        Engine.Run(4);
        Assert.All(left, s => Assert.False(s.Expand));
        // Within four seconds each tracked spike has moved about two units and cleared its Expand
        // flag.
        Assert.All(left.Select((s, i) => (s.transform.position - from[i]).magnitude), d => Assert.InRange(d, 1.9f, 2f));

        Engine.Contact(GameObject.Find("LeftWall"), bird);
        // Hitting the left wall does the same for the right wall's spikes.
        mainRight[] right = initR.spikes_right.Select(s => s.GetComponent<mainRight>()).Where(s => s.Expand).ToArray();
        Assert.NotEmpty(right);
        Engine.Run(4);
        Assert.All(right, s => Assert.False(s.Expand));
    }

    [Fact]
    public void WithARewardVideoDeathOffersDoubleCandiesAndTheVideoAddsThem()
    {
        OpenBirds();
        Engine.LoadScene("Scene");
        Engine.Step(2);
        // Three candies this run: the video doubles them to 6 in the saved ScoreNovi, and the text
        // reports 3 extra.
        CandyScore.scoreCandy = 3;
        CandyScore.NoviNovac = 3;
        adsUnity.IMA_rewardVideo = true;
        // DajPare1 is sent as a message. With a video available, it shows the double-coins button.
        GameObject.Find("Dupli").SendMessage("DajPare1");
        DajPare dupli = GameObject.Find("Dupli").GetComponent<DajPare>();
        Assert.True(dupli.DoubleCoins.activeSelf);
        dupli.gledajVideoZaDupliCoins();
        // The video request goes to the Android plugin tagged DupliCoinsBirds, and the test fires
        // the matching completion callback.
        Assert.Contains(AndroidJavaObject.Calls, c => c.method == "ShowRewardVide0" && (string)c.args[0] == "DupliCoinsBirds");
        GameObject.Find("Ads").GetComponent<adsUnity>().IzAS_OdgledaoVideo("DupliCoinsBirds");
        Assert.Equal(6, PlayerPrefs.GetInt("ScoreNovi"));
        Assert.Equal("3  EXTRA", dupli.Text.text);
        adsUnity.IMA_rewardVideo = false;
    }

    [Fact]
    public void MenusLoadTheirScenesAndTheSoundButtonMutes()
    {
        OpenBirds();
        GameObject sound = GameObject.Find("Sound");
        // Each tap toggles the sound: the saved Volume and the listener volume go to 0, then back
        // to 1.
        Engine.Tap(sound);
        Assert.Equal((0, 0f), (PlayerPrefs.GetInt("Volume"), AudioListener.volume));
        Engine.Tap(sound);
        Assert.Equal((1, 1f), (PlayerPrefs.GetInt("Volume"), AudioListener.volume));
        PlayerPrefs.SetInt("scoreCandy", 12);

        Engine.Tap(GameObject.Find("ShopButton"));
        Engine.Step();
        Assert.Equal("Shop", Application.loadedLevelName);
        // GUI.Pressed simulates an immediate-mode button named Candies being pressed on the Shop
        // scene.
        GUI.Pressed = "Candies";
        Engine.Step(2);
        Assert.Equal("ShopMenu", Application.loadedLevelName);
        Engine.Step();
        // The shop page draws the 12 candies saved just before.
        Assert.Contains("12", GUI.Drawn);
        Input.KeyDown(KeyCode.Escape);                                          // held: back one page only
        Engine.Step(3);
        Input.KeyUp(KeyCode.Escape);
        Engine.Step();
        Assert.Equal("Shop", Application.loadedLevelName);
        GUI.Pressed = "Candies";
        Engine.Step(2);
        GUI.Pressed = "back_button";
        Engine.Step(2);
        Assert.Equal("MainMenu", Application.loadedLevelName);

        Engine.Key(KeyCode.Escape);                                             // one dialog, however many buttons
        Assert.Single(Engine.SceneObjects, g => g.name == "ExitDialog(Clone)");
        Engine.Tap(GameObject.Find("No"));
        Engine.Step();
        Assert.Null(GameObject.Find("ExitDialog(Clone)"));
        Engine.Key(KeyCode.Escape);
        Assert.NotNull(GameObject.Find("ExitDialog(Clone)"));
        Engine.Tap(GameObject.Find("No"));
        Engine.Step();
        Engine.Tap(GameObject.Find("PlayButton"));
        Engine.Step(2);
        Assert.Equal(("Scene", 2), (Application.loadedLevelName, PlayerPrefs.GetInt("gameCount")));
        Engine.Contact(GameObject.Find("Candies").transform.Cast<Transform>().First().gameObject, GameObject.FindGameObjectWithTag("Player"));
        Engine.Run(1);                                                          // a candy won, then back to the menu
        Engine.Key(KeyCode.Escape);
        Engine.Step();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        int coins = PlayerPrefs.GetInt("coins");
        // Yes in the quit dialog loads scene 9, which returns to scene 1 within two seconds and
        // credits one coin.
        Engine.Tap(GameObject.Find("QuitButton"));
        Engine.Tap(GameObject.Find("Yes"));
        Assert.Equal(9, Application.loadedLevel);
        Engine.Run(2);
        Assert.Equal(1, Application.loadedLevel);                              // back to the pet
        Assert.Equal(coins + 1, Managers.Coin.value);
        Engine.Run(1);
        // Loading scene 1 again must not credit the coin a second time.
        Engine.LoadScene(1);
        Engine.Run(1);
        Assert.Equal(coins + 1, Managers.Coin.value);                          // added once
    }
}
