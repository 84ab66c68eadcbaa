using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The birds mini-game's scenes: 15 (splash), "MainMenu" (the menu buttons), "BirdSelect" (bird
/// select and buy), "Scene" (play), "ShopMenu" and "Shop" (the candy shop pages), and 9, the
/// loading screen back to the pet.
/// </summary>
public static partial class Scenes
{
    static void RegisterBirds()
    {
        Engine.RegisterScene(15, "Birds", () => { Obj("Splash", typeof(splash)); Fill(); });
        Engine.RegisterScene(16, "MainMenu", BirdsMenu);
        Engine.RegisterScene(12, "BirdSelect", BirdSelect);
        Engine.RegisterScene(13, "Scene", BirdsPlay);
        Engine.RegisterScene(7, "ShopMenu", () => { Screen2D(); Obj("ShopMenu", typeof(ShopMenu)); Fill(); });
        Engine.RegisterScene(20, "Shop", () => { Screen2D(); Obj("Shop", typeof(Shop)); Fill(); });
        Engine.RegisterScene(9, "BackToPet", () => { Obj("Loading", typeof(Loading1)); Fill(); });
    }

    // A 2D screen: the main camera and the background sprite the scripts scale to it.
    static void Screen2D()
    {
        Obj("Main Camera", typeof(Camera)).tag = "MainCamera";
        Camera.main.transform.position = new Vector3(0, 0, -10);
        Obj("Background", typeof(SpriteRenderer)).tag = "Background";
        GameObject.Find("Background").GetComponent<SpriteRenderer>().sprite = new Sprite { name = "Background" };
        Obj("SceneStart", typeof(scene_start));
    }

    static GameObject Button(string name, Vector3 at, params Type[] scripts)
    {
        GameObject button = Obj(name, typeof(SpriteRenderer), typeof(BoxCollider), typeof(AudioSource));
        foreach (Type t in scripts) button.AddComponent(t);
        button.transform.position = at;
        return button;
    }

    // The menu: Play, the bird select, the shop and Quit; each opens the exit dialog on Escape.
    static void BirdsMenu()
    {
        Screen2D();
        // The exit dialog: Yes goes back to the pet, No closes the dialog.
        GameObject dialog = Engine.Prefab("ExitDialog");
        Child(dialog, "Yes", typeof(SpriteRenderer), typeof(BoxCollider), typeof(AudioSource), typeof(ExitScript)).transform.localPosition = new Vector3(-1, 0, 0);
        GameObject no = Child(dialog, "No", typeof(SpriteRenderer), typeof(BoxCollider), typeof(AudioSource), typeof(ExitScript));
        no.transform.localPosition = new Vector3(1, 0, 0);
        no.GetComponent<ExitScript>().BoolNo = true;
        foreach (var (name, level, x) in new[] { ("PlayButton", "Scene", -3f), ("BirdsButton", "BirdSelect", -1f), ("ShopButton", "Shop", 1f), ("QuitButton", "", 3f) })
        {
            OnClickScript button = Button(name, new Vector3(x, -4, -2), typeof(OnClickScript)).GetComponent<OnClickScript>();
            (button.Level, button.isQuit, button.ExitObject) = (level, level == "", dialog.transform);
        }
        Button("Sound", new Vector3(2, 4, -2), typeof(AudioOnOff));
        Fill();
    }

    static void BirdSelect()
    {
        Screen2D();
        InitBuyNewBird init = Obj("Init", typeof(AudioSource), typeof(InitBuyNewBird)).GetComponent<InitBuyNewBird>();
        init.tag = "init";
        // A locked tile shows its price and buys the bird; an unlocked tile shows the bird and selects it.
        init.Cube = Engine.Prefab("LockedBird", typeof(MeshRenderer));
        Child(init.Cube, "Value", typeof(TextMesh));
        Child(init.Cube, "Buy", typeof(MeshRenderer), typeof(BoxCollider), typeof(AudioSource), typeof(SelectGFX));
        init.TransO = Engine.Prefab("UnlockedBird");
        Child(init.TransO, "BirdSprite", typeof(SpriteRenderer));
        Child(init.TransO, "Select", typeof(SpriteRenderer), typeof(BoxCollider), typeof(AudioSource), typeof(SelectBird));
        init.birdParent = Obj("Birds");
        Obj("Candies", typeof(TextMesh), typeof(NewCandyScore));
        Fill();
    }

    static void BirdsPlay()
    {
        Screen2D();
        GameObject bird = Obj("Bird", typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(AudioSource), typeof(BirdMove));
        bird.tag = "Player";
        Child(bird, "BirdGfx", typeof(Animator));
        bird.GetComponent<BirdMove>().jumpHeight = 300;
        GameObject candyP = Obj("Candies");
        GameObject candy = Engine.Prefab("Candy", typeof(BoxCollider2D), typeof(AudioSource), typeof(CandyScript));
        candy.tag = "candy1";
        Child(candy, "CandyGfx", typeof(Animator));
        GameObject firstCandy = Child(candyP, "Candy", typeof(BoxCollider2D), typeof(AudioSource), typeof(CandyScript));
        firstCandy.tag = "candy";
        Child(firstCandy, "CandyGfx", typeof(Animator));
        // Touching a wall scores and raises the spikes of the wall the bird now flies to:
        // leftScript sits on the right wall, rightScript on the left one.
        foreach (var (name, wall) in new[] { ("RightWall", typeof(leftScript)), ("LeftWall", typeof(rightScript)) })
        {
            GameObject w = Obj(name, typeof(BoxCollider2D), typeof(AudioSource), wall);
            wall.GetField("candy").SetValue(w.GetComponent(wall), candy);
            wall.GetField("candyP").SetValue(w.GetComponent(wall), candyP);
        }
        // The spike rows copy a spike prefab along each wall, the ceiling and the floor.
        foreach (var (name, row, spike) in new[] { ("SpikesLeft", typeof(initL), typeof(mainLeft)), ("SpikesRight", typeof(initR), typeof(mainRight)),
            ("SpikesUp", typeof(initU), typeof(mainUp)), ("SpikesDown", typeof(initD), typeof(mainUp)) })
        {
            GameObject r = Obj(name, typeof(Animator), row);
            row.GetField("spike").SetValue(r.GetComponent(row), Engine.Prefab(name + " spike", typeof(MeshRenderer), spike).transform);
            row.GetField("spikeParent").SetValue(r.GetComponent(row), r);
        }
        Obj("Spikes", typeof(BoxCollider2D)).tag = "triggerWalls";
        Obj("Score", typeof(TextMesh), typeof(Score));
        Obj("CandyScore", typeof(TextMesh), typeof(CandyScore));
        Obj("HighScore", typeof(TextMesh), typeof(HighScore));
        Obj("StartScreen", typeof(SpriteRenderer), typeof(StartScreenScript));
        Obj("Dupli", typeof(DajPare));
        Obj("Ceiling", typeof(AudioSource), typeof(PlaySound));
        Obj("CandyCount", typeof(NofCandies)).GetComponent<NofCandies>().CandyS = Engine.Prefab("CandyIcon", typeof(MeshRenderer)).transform;
        Obj("CandySprite", typeof(CandySpriteScore)).GetComponent<CandySpriteScore>().CandySprite = Engine.Prefab("CandySprite", typeof(MeshRenderer)).transform;
        // The game-over panel, shown on death, with its retry and back buttons.
        GameObject gameOver = Obj("GameOver");
        Button("Retry", new Vector3(-2, -4, -2), typeof(GameOverScript)).GetComponent<GameOverScript>().Level = "Scene";
        Button("Back", new Vector3(2, -4, -2), typeof(BackButtonScript));
        GameObject.Find("Retry").transform.SetParent(gameOver.transform);
        GameObject.Find("Back").transform.SetParent(gameOver.transform);
        gameOver.SetActive(false);
        bird.GetComponent<BirdMove>().GameOverObject = GameObject.Find("Dupli").GetComponent<DajPare>().GameOverObject = gameOver;
        Fill();
    }
}
