/*
 * Moves between the pet scene's rooms through RoomManager calls, taps, Escape and drags. Shown
 * checks that exactly one of the nine room objects is active in the hierarchy. The camera tests
 * feed mouse and touch input frame by frame and check where each room's camera rig settles. The
 * last room shown is saved as lastLoadedRoom and reopened on the next start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests : GameTest
{
    RoomManager Room => Managers.Room;
    GameObject[] Rooms => new[] { Room.livingRoom, Room.LivingRoom2, Room.Kitchen, Room.WC, Room.BedRoom, Room.Supermarket,
        Room.SettingsSoba, Room.MiniGamesSoba, Room.Presvlacenje1 };
    /// <summary>
    /// Assert.Single returns the only active room and fails on none or more than one, so each read
    /// also checks that rooms hide one another.
    /// </summary>
    GameObject Shown => Assert.Single(Rooms, r => r.activeInHierarchy);

    [Fact]
    public void EachRoomIsShownAloneWithThePetPlacedAndIsRestoredOnRestart()
    {
        StartGame();
        Room.goToKitchen();
        Assert.Same(Room.Kitchen, Shown);
        Room.goToSupermarket();
        Assert.Same(Room.Supermarket, Shown);
        Room.goToWC();
        Assert.Same(Room.WC, Shown);
        // The WC and the bedroom move the pet to their own stored positions.
        Assert.Equal(Room.CharacterWCPostion, Room.Character.transform.position);
        Room.GoToLivingRoom2();
        Assert.Same(Room.LivingRoom2, Shown);
        // LivingRoom2 saves lastLoadedRoom as 1; the bedroom saves 4, read after a one-second run.
        Assert.Equal(1, PlayerPrefs.GetInt("lastLoadedRoom"));
        Room.gotoMiniGames();
        Assert.Same(Room.MiniGamesSoba, Shown);
        Room.gotoSettings();
        Assert.Same(Room.SettingsSoba, Shown);
        Room.goToLivingRoom();
        Assert.Same(Room.livingRoom, Shown);
        Room.goToPresvlacenje();
        Assert.Same(Room.Presvlacenje1, Shown);
        Room.goToLivingRoom();
        Room.goToBedRoom();
        Assert.Same(Room.BedRoom, Shown);
        Assert.Equal(Room.CharacterBedRoomPostion, Room.Character.transform.position);
        Engine.Run(1);
        Assert.Equal(4, PlayerPrefs.GetInt("lastLoadedRoom"));

        // Focus loss saves, then a fresh engine run from scene 0 reopens the bedroom from the
        // saved index.
        Engine.Focus(false);
        Engine.Reset();
        Scenes.Register();
        Engine.LoadScene(0);
        Engine.Run(2);
        Assert.Same(Room.BedRoom, Shown);
    }

    [Fact]
    public void LeavingTheBedroomWakesASleepingPet()
    {
        StartGame();
        Room.goToBedRoom();
        // Toggle on the lamp puts the pet to sleep; leaving the bedroom wakes it and turns the
        // lamp's Light back on.
        GameObject.Find("lamp").SendMessage("Toggle");
        Assert.False(Managers.Player.isAwake);
        Room.goToKitchen();
        Assert.True(Managers.Player.isAwake);
        Assert.True(GameObject.Find("lamp").GetComponent<Light>().enabled);
    }

    [Fact]
    public void DoorTapsAndCameraRigTapsGoWhereTheyLead()
    {
        StartGame();
        Engine.Tap(GameObject.Find("WcDoor"));
        Assert.Same(Room.WC, Shown);
        Room.goToLivingRoom();
        Engine.Tap(GameObject.Find("BedroomDoor"));
        Assert.Same(Room.BedRoom, Shown);
        Room.goToLivingRoom();
        // SobaKucica opens LivingRoom2, whose vrata-wc and vrata1 lead to the WC and the bedroom.
        Engine.Tap(GameObject.Find("SobaKucica"));
        Assert.Same(Room.LivingRoom2, Shown);
        Engine.Tap(GameObject.Find("vrata-wc"));
        Assert.Same(Room.WC, Shown);
        Room.GoToLivingRoom2();
        Engine.Tap(GameObject.Find("vrata1"));
        Assert.Same(Room.BedRoom, Shown);
    }

    [Fact]
    public void ADragPansTheCameraWithinItsLimits()
    {
        StartGame();
        Transform rig = GameObject.Find("CameraRig").transform;
        GameObject start = GameObject.Find("SobaKucica");
        // The press starts on SobaKucica and moves 2 units further right each frame for 30 frames.
        // The rig ends between -22 and -18, and the living room stays shown, so the drag does not
        // open LivingRoom2.
        Engine.MouseDownAt(Camera.main.WorldToScreenPoint(start.transform.position));
        for (int i = 0; i < 30; i++)
        {
            Engine.MouseMove(start.transform.position + new Vector3(i * 2f, 0, 0));
            Engine.Step();
        }
        Engine.MouseUp();
        Engine.Run(1);
        Assert.True(rig.position.x <= -18 + 0.01f && rig.position.x >= -22);
        Assert.True(Camera.main.transform.position.x < -10);
        Assert.Same(Room.livingRoom, Shown);
    }

    [Fact]
    public void TheWideRoomsPanByDragOrSwipeWithinTheirLimitsAndDriftBack()
    {
        StartGame();
        Room.goToKitchen();
        Transform kitchen = GameObject.Find("KitchenCamera").transform;
        // A drag of two screen widths in one frame leaves the kitchen camera held between 35 and
        // 40. After 4 s idle it drifts back to between -1 and 0.
        Engine.MouseDownAt(new Vector3(100, 600, 0));
        Engine.Step();
        Input.mousePosition = new Vector3(100 + 2 * Screen.width, 600, 0);   // two screens to the right
        Engine.Step();
        Engine.MouseUp();
        Engine.Run(4);
        Assert.InRange(kitchen.position.x, 35f, 40f);                          // held at its release limit
        Engine.Run(4);                                                       // idle: back to its target
        Assert.InRange(kitchen.position.x, -1f, 0f);

        Room.goToWC();
        Transform wc = GameObject.Find("WcCameraRig").transform;
        Input.mousePosition = new Vector3(100, 600, 0);
        // The WC rig pans from touch phases alone: Began, Moved a full screen width, then Ended,
        // settling between 15 and 18.
        Input.SetTouches(new Touch { phase = TouchPhase.Began });
        Engine.Step();
        Input.mousePosition = new Vector3(100 + Screen.width, 600, 0);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved });
        Engine.Step();
        Input.SetTouches(new Touch { phase = TouchPhase.Ended });
        Engine.Run(3);
        Assert.InRange(wc.position.x, 15f, 18f);
    }

    [Fact]
    public void AFingerHeldStillAfterADragKeepsTheWideRoomsWhereItLeftThem()
    {
        StartGame();
        // For the kitchen and the bedroom, a press held still for 3 s keeps the camera at the
        // panned spot instead of letting it drift back. The release and Step reset input before
        // the next room.
        foreach (var (show, rig) in new (System.Action, string)[] { (Room.goToKitchen, "KitchenCamera"), (Room.goToBedRoom, "BedroomCamera") })
        {
            show();
            Transform camera = GameObject.Find(rig).transform;
            Engine.MouseDownAt(new Vector3(100, 600, 0));
            Engine.Step();
            Input.mousePosition = new Vector3(100 + Screen.width / 4f, 600, 0);   // a quarter screen: 7.5 to the right
            Engine.Run(3);
            Assert.InRange(camera.position.x, 7f, 7.5f);
            Engine.MouseUp();
            Engine.Step();
        }

        Room.goToWC();
        Transform wc = GameObject.Find("WcCameraRig").transform;
        Input.mousePosition = new Vector3(100, 600, 0);
        Input.SetTouches(new Touch { phase = TouchPhase.Began });
        Engine.Step();
        Input.mousePosition = new Vector3(100 + Screen.width / 2f, 600, 0);   // half a screen: 13.2
        for (int i = 0; i < 150; i++)                                       // the finger keeps moving
        {
            Input.SetTouches(new Touch { phase = TouchPhase.Moved });
            Engine.Step();
        }
        // After 150 Moved frames at the same spot, the WC rig stays just under the half-screen
        // 13.2.
        Assert.InRange(wc.position.x, 12.5f, 13.2f);
    }

    [Fact]
    public void HoldingEscapeInTheSupermarketGoesBackOnlyToTheKitchen()
    {
        StartGame();
        Room.CloseInterStitial();
        Room.goToSupermarket();
        // Holding Escape for 0.5 s in the supermarket steps back once, to the kitchen, and never
        // reaches the quit panel.
        Input.KeyDown(KeyCode.Escape);
        Engine.Run(0.5f);
        Input.KeyUp(KeyCode.Escape);
        Engine.Run(0.5f);
        Assert.Same(Room.Kitchen, Shown);
        Assert.False(Room.QuitPanel.activeSelf);
    }

    [Fact]
    public void EscapeOpensTheQuitPanelQuitSavesAndNoQuitGoesBack()
    {
        StartGame();
        Engine.Key(KeyCode.Escape);          // first it closes the ad panel shown after loading
        Engine.Run(0.5f);
        Assert.False(Room.InterStitial.activeSelf);
        // The second Escape opens the quit panel and pauses. NoQuit returns to the living room
        // with the pet at its spot, and Quit after another Escape ends the application.
        Engine.Key(KeyCode.Escape);
        Assert.True(Room.QuitPanel.activeSelf);
        Assert.True(Room.OpenPause);
        Room.NoQuit();
        Assert.False(Room.QuitPanel.activeSelf);
        Assert.Same(Room.livingRoom, Shown);
        Assert.Equal(Room.CharacterLivingRoomPostion, Room.Character.transform.position);
        Engine.Key(KeyCode.Escape);
        Room.Quit();
        Assert.True(Application.HasQuit);
    }

    [Fact]
    public void EscapeClosesTheSettingsRoom()
    {
        StartGame();
        Room.CloseInterStitial();
        Room.gotoSettings();
        // In settings, Escape goes back to the living room instead of opening the quit panel.
        Engine.Key(KeyCode.Escape);
        Engine.Run(0.5f);
        Assert.Same(Room.livingRoom, Shown);
        Assert.False(Room.QuitPanel.activeSelf);
    }

    [Fact]
    public void ANeedButtonShowsItsPercentageThenHidesIt()
    {
        StartGame();
        Engine.Run(3);
        // The label shows eat rounded to whole points with F0, and the panel hides itself within 6
        // s.
        Room.UpaliEatProcente();
        Assert.True(Room.eatPercentage.activeSelf);
        Assert.Equal(Managers.Player.eat.value.ToString("F0"), Room.eatPercentage.GetComponentInChildren<UnityEngine.UI.Text>().text);
        Engine.Run(6);
        Assert.False(Room.eatPercentage.activeSelf);
    }
}
