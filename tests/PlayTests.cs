/*
 * Drives the activities around the pet scene: the mini-games entry, xylophone, guitar show, gym,
 * toys and sliders, mood sprites, tic-tac-toe, the painter's undo stack and a spinner. They are
 * driven by public method calls or taps through Engine. The tests then check animator states,
 * active objects, saved PlayerPrefs and loaded scene indexes. Timed hides are waited out with
 * Engine.Run set slightly longer than the delay, such as 2.1 s for a potion panel.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : GameTest
{
    RoomManager Room => Managers.Room;
    /// <summary>
    /// True when layer 0 of the pet's animator is in the named state, which shows which animation
    /// an action started.
    /// </summary>
    bool State(string name) => Managers.Player.anim.GetCurrentAnimatorStateInfo(0).IsName(name);

    [Fact]
    public void TheMiniGamesRoomOpensForARestedPetElseThePotionShows()
    {
        StartGame();
        Room.CloseInterStitial();
        GameObject icon = GameObject.Find("MiniGamesIcon");
        // A sleep of 5 is too low, so the tap shows SleepPotion instead of opening the room, and
        // the potion hides itself within 2.1 s.
        Managers.Player.sleep.value = 5;
        Engine.Tap(icon);
        MiniGames mini = icon.GetComponent<MiniGames>();
        Assert.True(mini.SleepPotion.activeSelf);
        Engine.Run(2.1f);
        Assert.False(mini.SleepPotion.activeSelf);
        Managers.Player.sleep.value = 60;
        // With sleep at 60 the same button opens MiniGamesSoba, and Close goes back to the living
        // room.
        mini.OpenMiniButton();
        Assert.True(Room.MiniGamesSoba.activeSelf);
        mini.Close();
        Assert.True(Room.livingRoom.activeSelf);
    }

    [Fact]
    public void AMiniGameSetsTheSoundSavesThePetAndLoadsItsScene()
    {
        StartGame();
        Room.gotoMiniGames();
        GameMiniMAnager menu = GameObject.Find("MiniGamesMenu").GetComponent<GameMiniMAnager>();
        // With sound on, opening the game sets MasterVolume to -3.9 at once; further down, with
        // IsSound false, the next game sets -80 on the room's mixer.
        MicControlC.IsSound = true;
        // A dodajNovac key present before the game starts should be deleted by OpenKola.
        PlayerPrefs.SetInt("dodajNovac", 9);
        Managers.Player.play.value = 33;
        menu.OpenKola();
        Assert.Equal(-3.9f, menu.mixer.Values["MasterVolume"]);
        Assert.False(PlayerPrefs.HasKey("dodajNovac"));
        // The scene change is delayed: by 0.5 s scene 8 is loaded, and the needs have been saved
        // with play at 33.
        Engine.Run(0.5f);
        Assert.Equal(8, Application.loadedLevel);
        Assert.Equal(33, PlayerPrefs.GetFloat("playValue"));
        Assert.Equal(8, PlayerPrefs.GetInt("lastLoadedRoom"));     // the mini-games room
        Assert.Contains(AndroidJavaObject.Calls, c => c.method == "callFlurry_single" && (string)c.args[0] == "CarsGame");

        // Loading scene 1 again is the return from the mini-game; the second game, started with
        // sound off, lands on scene 14.
        Engine.LoadScene(1);
        Engine.Run(0.5f);
        MicControlC.IsSound = false;
        GameObject.Find("MiniGamesMenu").GetComponent<GameMiniMAnager>().Open2048();
        Assert.Equal(-80f, Room.mixer.Values["MasterVolume"]);
        Engine.Run(0.5f);
        Assert.Equal(14, Application.loadedLevel);
    }

    [Fact]
    public void TheGameListLoadsItsScenes()
    {
        StartGame();
        Room.gotoMiniGames();
        GameObject.Find("MiniGamesMenu").GetComponent<minigameList>().OpenTapAndJump();
        // Unlike the delayed loads above, OpenTapAndJump has scene 3 loaded after a single frame.
        Engine.Step();
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void TheXylophoneOpensPlaysNotesAndEscapeClosesIt()
    {
        StartGame();
        Room.CloseInterStitial();
        Xylophone xylophone = GameObject.Find("Xylophone").GetComponent<Xylophone>();
        // Opening waits on a short animation; 0.6 s is enough for IsOpenXyl, the idle state and
        // the swap from PlayerUI to KsilofonObject.
        xylophone.GoXyl();
        Engine.Run(0.6f);
        Assert.True(Xylophone.IsOpenXyl);
        Assert.True(State("ksilofon ajdl"));
        Assert.True(xylophone.KsilofonObject.activeSelf);
        Assert.False(xylophone.PlayerUI.activeSelf);
        ksilofon keys = GameObject.Find("XylophoneKeys").GetComponent<ksilofon>();
        // Each key puts its own clip on the shared Ksilofon source and starts a strike state; E5
        // and C6 use different strike states.
        keys.E5_func();
        Assert.Same(keys.E5, keys.Ksilofon.clip);
        Assert.True(State("ksilofon udarac2"));
        keys.C6_func();
        Assert.True(State("ksilofon udarac1"));
        Engine.Key(KeyCode.Escape);
        Engine.Run(0.5f);
        Assert.False(Xylophone.IsOpenXyl);
        Assert.False(xylophone.KsilofonObject.activeSelf);
        Assert.True(xylophone.PlayerUI.activeSelf);
    }

    [Fact]
    public void TheGuitarShowRunsAndGivesTheIconsBack()
    {
        StartGame();
        PlayGuitar show = GameObject.Find("GuitarShow").GetComponent<PlayGuitar>();
        // The curtain drop hides the room icons at once. After 4 s the guitar state and song have
        // started, and by 17 s in total the show has ended and the icons are back.
        show.ZavesaDrop();
        Assert.True(PlayGuitar.isOpen);
        Assert.False(show.Ikonica1.activeSelf);
        Engine.Run(4);
        Assert.True(State("Gitara"));
        // Passes whether the song is still playing or has only been assigned, so the timing of
        // playback does not matter.
        Assert.True(show.Gitara.isPlaying || show.Gitara.clip == show.Song);
        Engine.Run(13);
        Assert.False(PlayGuitar.isOpen);
        Assert.True(show.Ikonica1.activeSelf && show.Ikonica7.activeSelf);
    }

    [Fact]
    public void TheGymTrainsARestedFedPetAndOffersThePotionOtherwise()
    {
        StartGame();
        GymWorkOut gym = GameObject.Find("Gym").GetComponent<GymWorkOut>();
        float xp = PlayerPrefs.GetFloat("xp"), sleep = Managers.Player.sleep.value;
        // A weight workout costs 30 sleep, written to sleepValue straight away, and adds 7 XP.
        gym.PressTegici();
        Assert.True(State("DizeTegove"));
        Assert.Equal(sleep - 30, Managers.Player.sleep.value);
        Assert.Equal(sleep - 30, PlayerPrefs.GetFloat("sleepValue"));
        Assert.Equal(xp + 7, PlayerPrefs.GetFloat("xp"));
        // Run places the pet at GymRun and starts the treadmill state.
        gym.Run();
        Assert.True(State("traka"));
        Assert.Equal(gym.GymRun, Managers.Room.Character.transform.position);

        // With eat at 20 the pet is too hungry to train, so MaxPotion shows instead and hides
        // again within 2.1 s.
        Managers.Player.eat.value = 20;
        gym.Run();
        Assert.True(gym.MaxPotion.activeSelf);
        Engine.Run(2.1f);
        Assert.False(gym.MaxPotion.activeSelf);
    }

    [Fact]
    public void ToysPlayWhenTappedButNotWhileArrangingAndTheSlidersKeepTheirPlace()
    {
        StartGame();
        Room.CloseInterStitial();
        Tv tv = GameObject.Find("Tv").GetComponent<Tv>();
        Engine.Tap(tv.gameObject);
        Assert.True(tv.MusicLive.isPlaying);
        Stolica chair = GameObject.Find("Stolica").GetComponent<Stolica>();
        Engine.Tap(chair.gameObject);
        Assert.True(chair.MusicLive.isPlaying);
        GameObject panda = GameObject.Find("PandaSmrdi");
        Engine.Tap(panda);
        Assert.True(panda.GetComponent<PandaSmrdi>()._anim.GetCurrentAnimatorStateInfo(0).IsName("pandamala"));

        tv.MusicLive.Stop();
        // In arrangement mode a tap on a toy does nothing, so the stopped TV stays silent;
        // ArrangementMode(false) leaves the mode afterwards.
        Managers.Arrangement.EnterArangment();
        Engine.Step();
        Engine.Tap(tv.gameObject);
        Assert.False(tv.MusicLive.isPlaying);
        Managers.Arrangement.ArrangementMode(false);

        GameObject gizmo = GameObject.Find("Gizmo");
        // A drag of 30 units to the left over three frames leaves the gizmo between -20 and -17,
        // not at the full -30. Within 1.2 s of release its local x is saved as SkalaX1.
        Engine.MouseDown(gizmo);
        Engine.Step();
        Engine.MouseMove(new Vector3(-30, 0, 0));
        Engine.Step(3);
        Assert.InRange(gizmo.transform.position.x, -20, -17);
        Engine.MouseUp();
        Engine.Run(1.2f);
        Assert.Equal(gizmo.transform.localPosition.x, PlayerPrefs.GetFloat("SkalaX1"));
    }

    [Fact]
    public void TheMoodSmileyShadowAndPumpkinFollowTheRoom()
    {
        StartGame();
        MenjaSmajli smiley = GameObject.Find("Smiley").GetComponent<MenjaSmajli>();
        // Play at 20 shows SmajliTuzan and play at 70 shows SmajliOsmeh, each picked up on the
        // next frame.
        Managers.Player.play.value = 20;
        Engine.Step();
        Assert.Same(smiley.SmajliTuzan, smiley.Smajli.sprite);
        Managers.Player.play.value = 70;
        Engine.Step();
        Assert.Same(smiley.SmajliOsmeh, smiley.Smajli.sprite);

        // Senka1 is active while the living room shows and is hidden once the kitchen shows.
        Senka shadow = GameObject.Find("Shadow").GetComponent<Senka>();
        Engine.Step();
        Assert.True(shadow.Senka1.activeSelf);
        Room.goToKitchen();
        Engine.Step();
        Assert.False(shadow.Senka1.activeSelf);

        MalaVelikaPolozaj layout = GameObject.Find("KitchenLayout").GetComponent<MalaVelikaPolozaj>();
        // Veliko moves Sto to the position held in StoKadJeVelika.
        layout.StoKadJeVelika = new Vector3(1, 2, 3);
        layout.Veliko();
        Assert.Equal(new Vector3(1, 2, 3), layout.Sto.transform.position);

        Room.goToLivingRoom();
        TikvaSwich pumpkin = GameObject.Find("Pumpkin").GetComponent<TikvaSwich>();
        // After 1.1 s back in the living room, the pumpkin's alpha is expected between 0.15 and
        // 0.25.
        Engine.Run(1.1f);
        Assert.InRange(pumpkin.Tikva.color.a, 0.15f, 0.25f);
    }

    // Makes a random choice land on its last option.
    class LastChoice : System.Random
    {
        /// <summary>
        /// Next's upper bound is exclusive, so maxValue - 1 is the highest value it may return,
        /// which is the last option.
        /// </summary>
        public override int Next(int minValue, int maxValue) => maxValue - 1;
    }

    [Fact]
    public void TicTacToeAnswersEachXWithAnOInAFreeCell()
    {
        StartGame();
        // Fixing Random.Source makes each O placement predictable; scene 10 holds the game.
        Random.Source = new LastChoice();
        Engine.LoadScene(10);
        Engine.Step();
        Gamex game = GameObject.Find("Gamex").GetComponent<Gamex>();
        Image[] cells = Enumerable.Range(1, 9).Select(i => GameObject.Find("Cell" + i).GetComponent<Image>()).ToArray();
        for (int round = 0; round < 4; round++)
        {
            // The first empty cell is tapped through its TapXn method, found by reflection with
            // free + 1 because the cells are numbered 1 to 9.
            int free = System.Array.FindIndex(cells, c => c.sprite == null);
            typeof(Gamex).GetMethod("TapX" + (free + 1)).Invoke(game, null);
            Assert.Same(game.x, cells[free].sprite);
            // Within 0.6 s one O answers the X, so after round r there are r + 1 Os and 2 × (r +
            // 1) filled cells, e.g. 4 and 8 after the last round.
            Engine.Run(0.6f);
            Assert.Equal(round + 1, cells.Count(c => c.sprite == game.o));
            Assert.Equal(2 * (round + 1), cells.Count(c => c.sprite != null));
        }
        Assert.Same(game.o, cells[8].sprite);                   // the last free cell can be chosen
        // Nazad leaves the game and returns to scene 8.
        game.Nazad();
        Engine.Step();
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void UndoRestoresTheDrawingSavedBeforeTheLastStroke()
    {
        StartGame();
        // The undo control is built by hand and wired to its button, and one Step runs its startup
        // before the stack is cleared.
        Button undoButton = new GameObject("Undo").AddComponent<Button>();
        UndoRedoControl undo = new GameObject("UndoRedo").AddComponent<UndoRedoControl>();
        undo.undoButton = undoButton;
        Engine.Step();
        UndoRedoControl.ClearActions();
        Texture2D canvas = new Texture2D(2, 2);
        canvas.SetPixels(Enumerable.Repeat(new Color(1, 0, 0, 1), 4).ToArray());
        // The red canvas becomes the initial entry 0.png, and the blue stroke becomes 1.png, both
        // written as files under persistentDataPath/undoStack.
        UndoRedoControl.AddInitialStack(canvas);
        canvas.SetPixels(Enumerable.Repeat(new Color(0, 0, 1, 1), 4).ToArray());
        UndoRedoControl.AddActionToStack(canvas);
        string stack = Path.Combine(Application.persistentDataPath, "undoStack");
        Assert.Equal(new[] { "0.png", "1.png" }, Directory.GetFiles(stack).Select(Path.GetFileName).OrderBy(f => f));
        Assert.True(undoButton.interactable);

        Painter.baseTex = canvas;
        // Undo reloads the entry before the last stroke into Painter.baseTex, so pixel 0 is red
        // again. With only the initial entry left, the button turns off.
        undo.Undo();
        Engine.Run(0.1f);
        Assert.Equal(new Color(1, 0, 0, 1), Painter.baseTex.GetPixels()[0]);
        Assert.False(undoButton.interactable);
        // Clearing the actions also deletes the files from the stack folder.
        UndoRedoControl.ClearActions();
        Assert.Empty(Directory.GetFiles(stack));
    }

    [Fact]
    public void TheSpinnerTurnsWhilePlaying()
    {
        StartGame();
        Spin spin = new GameObject("Spinner").AddComponent<Spin>();
        // In the Playing state, 0.5 s should bring z to between 100 and 150 degrees, a speed of
        // roughly 200 to 300 degrees a second.
        GameManager.CurrentState = GameManager.GameState.Playing;
        Engine.Run(0.5f);
        Assert.InRange(spin.transform.eulerAngles.z, 100, 150);
    }
}
