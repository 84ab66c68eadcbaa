/*
 * Builds every scene of the game in code. Register gives Engine a setup method per scene number
 * and name. Each setup creates GameObjects through Obj and Child, links their fields directly or
 * by reflection on field names, and ends with Fill. Row, Container and Need wrap patterns that
 * repeat across the pet scene. Fill only fills fields that are still null, so a setup must assign
 * its real references before calling Fill, and the shown setups do so. Any field named by string
 * that a script lacks makes GetField return null, and the setup throws at the following SetValue.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Plays the part of the Unity scenes, which are not in the repository: each setup creates the
/// objects a scene holds and sets the inspector values the game's scripts need; Fill gives every
/// other inspector reference a blank placeholder, as a scene would hold a real one.
/// </summary>
public static partial class Scenes
{
    /// <summary>
    /// Pairs each scene number and name with the method that builds that scene. RegisterBirds adds
    /// the mini-game scenes from the other half of this partial class.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene(0, "Loading", LoadingScene);
        Engine.RegisterScene(1, "Pet", PetScene);
        Engine.RegisterScene(10, "XOX", TicTacToeScene);
        RegisterBirds();
    }

    static void LoadingScene()
    {
        // The loading scene holds only the Loading script. Fill still runs so that its inspector
        // references are not null.
        new GameObject("Loading").AddComponent<Loading>();
        Fill();
    }

    // Tic-tac-toe: Gamex with the nine cell images and the X and O sprites.
    static void TicTacToeScene()
    {
        // The loop builds the field names Image1 to Image9 and sets each by reflection to the
        // Image of a new object named Cell1 to Cell9. If Gamex has no field of one of these names,
        // GetField returns null and the scene throws.
        Gamex game = Obj("Gamex", typeof(Gamex)).GetComponent<Gamex>();
        for (int i = 1; i <= 9; i++)
            typeof(Gamex).GetField("Image" + i).SetValue(game, Obj("Cell" + i, typeof(Image)).GetComponent<Image>());
        (game.x, game.o) = (new Sprite { name = "X" }, new Sprite { name = "O" });
        Fill();
    }

    static void PetScene()
    {
        // The camera is kept in a local variable. The loop at the end of this method hands it to
        // every script field named CameraMrda.
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);

        GameObject character = new GameObject("Character");
        Animator anim = character.AddComponent<Animator>();

        GameObject managers = new GameObject("GameManagers");
        // Managers is the only manager added by type here, apart from the four needs below. The
        // later GetComponent calls read PlayerManager, RoomManager, ArrangementManager,
        // FoodShelfManager, InventoryManager and LevelManager from this object. Any of them that
        // is absent gives null, and the first field set on it throws.
        managers.AddComponent<Managers>();
        // Each need gets the same decay speed and its own 0 to 100 slider through Need.
        Need(managers.AddComponent<PlayManager>());
        Need(managers.AddComponent<EatManager>());
        Need(managers.AddComponent<WCManager>());
        Need(managers.AddComponent<SleepManager>());
        managers.GetComponent<SleepManager>().incValue = 100;           // a sleep refills to 100
        managers.GetComponent<PlayerManager>().anim = anim;

        RoomManager room = managers.GetComponent<RoomManager>();
        // The chained assignment makes RoomManager.Character and ArrangementManager.character the
        // same Character object.
        room.Character = managers.GetComponent<ArrangementManager>().character = character;
        room.CharacterLivingRoomPostion = new Vector3(0, -2, 0);
        room.CharacterKitchenPostion = new Vector3(0, -2.5f, 0);
        room.CharacterWCPostion = new Vector3(0, -3, 0);
        room.CharacterBedRoomPostion = new Vector3(0, -3.5f, 0);
        room.CharacterLiv2Pos = new Vector3(0, -1.5f, 0);
        room.PausePosition = new Vector3(0, 100, 0);
        // Fill never touches value-type fields, so unset Vector3 fields stay at zero. This loop
        // gives every public Vector3 field of RoomManager whose name contains "Scal", or is
        // "MalaLili", a scale of (1, 1, 1).
        foreach (FieldInfo f in typeof(RoomManager).GetFields().Where(f => f.FieldType == typeof(Vector3) && (f.Name.Contains("Scal") || f.Name == "MalaLili")))
            f.SetValue(room, Vector3.one);

        // The supermarket: three shelves of three slots, each a food with its renderer and BuyFood.
        FoodShelfManager shelves = managers.GetComponent<FoodShelfManager>();
        // The shelves pick from these seven category strings.
        shelves.foodTypes = new[] { "desserts", "drinks", "fast-food", "fruits", "meals", "vegetables", "potions" };
        // Row makes top-level objects named "shelf1 food 1" to "shelf1 food 3", not children of a
        // shelf.
        shelves.foodShelf1 = Row("shelf1 food", 3, typeof(MeshRenderer), typeof(BoxCollider), typeof(BuyFood));
        shelves.foodShelf2 = Row("shelf2 food", 3, typeof(MeshRenderer), typeof(BoxCollider), typeof(BuyFood));
        shelves.foodShelf3 = Row("shelf3 food", 3, typeof(MeshRenderer), typeof(BoxCollider), typeof(BuyFood));
        // Nine empty boxes, one for each of the three by three shelf slots.
        shelves.foodContainers = Row("food box", 9);
        shelves.Background = Obj("Background", typeof(MeshRenderer));
        shelves.foodPrefab = Engine.Prefab("food", typeof(MeshRenderer), typeof(BoxCollider));

        // The kitchen: three plates, each a food the pet can be fed by dragging, with its count.
        InventoryManager inventory = managers.GetComponent<InventoryManager>();
        GameObject[] plates = Row("plate food", 3, typeof(MeshRenderer), typeof(BoxCollider), typeof(DragFood));
        // Each plate is paired in order with a Text on its own object named after it. For example
        // "plate food 1" gets "plate food 1 count".
        inventory.foodContainers = plates.Select(p => new FoodContainer { container = p, count = Obj(p.name + " count", typeof(Text)).GetComponent<Text>() }).ToList();
        foreach (GameObject p in plates)
        {
            p.tag = "food";
            // The index spaces the plates one unit apart: plates 0, 1 and 2 sit at x -1, 0 and 1,
            // at y -4.
            p.transform.position = new Vector3(-1 + Array.IndexOf(plates, p), -4, 0);
            // The plates start with their renderers off, so nothing is shown until they are turned
            // on again.
            p.GetComponent<MeshRenderer>().enabled = false;
        }
        // The pet's mouth takes the food dragged to it; its eyes follow the food.
        GameObject mouth = Child(character, "Mouth", typeof(BoxCollider), typeof(EatFood));
        mouth.transform.position = new Vector3(0, 1, 0);
        // One mouth object serves as the eat collider of both PlayerManager and RoomManager.
        managers.GetComponent<PlayerManager>().eatCollider = room.eatCollider = mouth;
        Child(character, "RightEye", typeof(Rotatedesno));
        Child(character, "LeftEye", typeof(Rotatelevo));
        Child(character, "Head", typeof(Rotateaj));
        Child(character, "Eyes", typeof(RotateEyes));
        // The places on the pet that take touches.
        room.playCollider = Child(character, "play-collider", typeof(BoxCollider), typeof(Play));
        room.headCollider = Child(character, "head-collider (1)", typeof(BoxCollider), typeof(HeadTouch));
        room.footCollider = Child(character, "foot-collider", typeof(BoxCollider), typeof(foottouchl));
        room.footCollider2 = Child(character, "hand-collider", typeof(BoxCollider), typeof(HandTouch));
        // The hand touch's Grebe is a separate top-level UI object, and it starts inactive.
        room.footCollider2.GetComponent<HandTouch>().Grebe = Obj("Grebe", typeof(RectTransform));
        room.footCollider2.GetComponent<HandTouch>().Grebe.SetActive(false);
        Child(character, "left-cheek", typeof(BoxCollider), typeof(LeviSamar));
        Child(character, "right-cheek", typeof(BoxCollider), typeof(DesniSamar));
        // These are local positions, because Child parents each part to the character. Only the
        // hand collider is moved sideways: it sits at (1.5, -1.5, 0), while the head sits at (0,
        // 2.5, 0).
        foreach (var (part, y) in new[] { (room.playCollider, -1f), (room.headCollider, 2.5f), (room.footCollider, -2.5f), (room.footCollider2, -1.5f) })
            part.transform.localPosition = new Vector3(part == room.footCollider2 ? 1.5f : 0, y, 0);

        // The bath: soaps and the shower, the dirt they wash off and the bubbles on the pet.
        room.WC = Obj("WC");
        room.soapCollider = Child(character, "soap-collider", typeof(BoxCollider));
        // Setting position here is in world space. It puts the soap collider one unit in front of
        // the character on z.
        room.soapCollider.transform.position = new Vector3(0, 0, -1);
        GameObject bubbles = Child(character, "Bubbles");
        // The loop makes five children, "bubble 1" to "bubble 5". Each is tagged and hidden, so
        // the bubbles appear only when a script shows them.
        foreach (GameObject b in Enumerable.Range(1, 5).Select(i => Child(bubbles, "bubble " + i, typeof(MeshRenderer), typeof(SphereCollider), typeof(Animator))))
        {
            b.tag = "sope-sphere";
            b.GetComponent<MeshRenderer>().enabled = false;
        }
        Soap soap = Child(room.WC, "Soap", typeof(SpriteRenderer), typeof(BoxCollider), typeof(AudioSource), typeof(Soap)).GetComponent<Soap>();
        soap.tag = "sapun";
        soap.transform.position = new Vector3(2, -3, 0);
        Soap1 sponge = Child(room.WC, "Sponge", typeof(SpriteRenderer), typeof(BoxCollider), typeof(AudioSource), typeof(Soap1)).GetComponent<Soap1>();
        sponge.transform.position = new Vector3(-2, -3, 0);
        // Soap and Soap1 get the same four colliders through fields looked up by name. Both types
        // must declare all four names, or SetValue is called on a null FieldInfo.
        foreach (MonoBehaviour s in new MonoBehaviour[] { soap, sponge })
            foreach (var (field, part) in new[] { ("soapCollider", room.soapCollider), ("playCollider", room.playCollider), ("eatCollider", mouth), ("HeadCollider", room.headCollider) })
                s.GetType().GetField(field).SetValue(s, part);
        // The sponge's soap sphere is a prefab that carries the same tag as the bubbles on the
        // pet.
        sponge.soapSphere = Engine.Prefab("SoapSphere", typeof(MeshRenderer), typeof(SphereCollider), typeof(Animator));
        sponge.soapSphere.tag = "sope-sphere";
        sponge.EmptySapun = Child(character, "Foam");
        ShowerController shower = Child(room.WC, "Shower", typeof(BoxCollider), typeof(AudioSource), typeof(Animator), typeof(ShowerController)).GetComponent<ShowerController>();
        shower.transform.position = new Vector3(0, 7, 0);
        shower.soap = soap;
        shower.Unistivac = Engine.Prefab("Unistivac", typeof(BoxCollider));
        shower.Unistivac.tag = "Unistivac";
        // Each dirt trigger object is named after its script type, for example "UnistyTrigger1".
        foreach (Type dirt in new[] { typeof(UnistyTrigger), typeof(UnistyTrigger1), typeof(UnistyTrigger2), typeof(UnistyTrigger3) })
            Child(room.WC, dirt.Name, typeof(BoxCollider), typeof(MeshRenderer), typeof(Animator), dirt);
        Child(room.WC, "Drain", typeof(BoxCollider), typeof(BubbleDestroyer));
        Child(room.WC, "Towel", typeof(BoxCollider), typeof(DestroySoap));
        Child(room.WC, "Toilet", typeof(MeshRenderer), typeof(StrokaTekstura));
        Child(room.WC, "Curtain", typeof(BoxCollider), typeof(Animator), typeof(DragObject));
        Child(room.WC, "SlidingDoor", typeof(AudioSource), typeof(DragHor)).GetComponent<DragHor>().XlockMax = 3;
        // The bathroom is built while active and then switched off as a whole, children included.
        room.WC.SetActive(false);

        // The bedroom: a second lamp with its switch, the light of the rooms and the sleep potion offer.
        room.BedRoom = Obj("BedRoom");
        LightTogglelampa bedLamp = Child(room.BedRoom, "BedLamp", typeof(AudioSource), typeof(LightTogglelampa)).GetComponent<LightTogglelampa>();
        bedLamp.Prekidac = Obj("BedLampSwitch", typeof(Toggle)).GetComponent<Toggle>();
        // Flipping the bedroom switch calls Toggle1 and ignores the new toggle value.
        bedLamp.Prekidac.onValueChanged.Add(_ => bedLamp.Toggle1());
        room.BedRoom.SetActive(false);
        Obj("Lights", typeof(LightsManager));
        Obj("SleepPotionOffer", typeof(NapitakSpavanje));

        room.Kitchen = Obj("Kitchen");
        Child(room.Kitchen, "Fridge", typeof(BoxCollider), typeof(ClickOnFridge));
        // The wide rooms' camera rigs pan with a drag or a swipe and drift back to their target.
        Child(room.Kitchen, "KitchenCamera", typeof(cam_scroll));
        Child(room.BedRoom, "BedroomCamera", typeof(cam_scroll1));
        Child(room.WC, "WcCameraRig", typeof(Swipe4));
        room.Kitchen.SetActive(false);
        // The inventory's three picture fields are the plates in index order, 0, 1 and 2.
        inventory.PrvaSlika = plates[0];
        inventory.DrugaSlika = plates[1];
        inventory.TrecaSlika = plates[2];

        // The rooms, with what the player taps in them: doors, the camera rigs that pan and pick
        // what was tapped, and the gift chests.
        room.livingRoom = Obj("LivingRoom");
        Child(room.livingRoom, "WcDoor", typeof(BoxCollider), typeof(gotowc)).transform.position = new Vector3(-2, 3, 0);
        Child(room.livingRoom, "BedroomDoor", typeof(BoxCollider), typeof(gotobedroom)).transform.position = new Vector3(2, 3, 0);
        Child(room.livingRoom, "CameraRig", typeof(cam_scroll2));
        Child(room.livingRoom, "SobaKucica", typeof(BoxCollider)).transform.position = new Vector3(-2, -4, 0);
        Child(room.livingRoom, "Chest", typeof(BoxCollider), typeof(Gift)).transform.position = new Vector3(2, -4, 0);
        room.LivingRoom2 = Obj("LivingRoom2");
        Child(room.LivingRoom2, "CameraRig2", typeof(cam_scroll3));
        Child(room.LivingRoom2, "vrata-wc", typeof(BoxCollider)).transform.position = new Vector3(-2, 3, 0);
        Child(room.LivingRoom2, "vrata1", typeof(BoxCollider)).transform.position = new Vector3(2, 3, 0);
        Child(room.LivingRoom2, "LivingChest", typeof(BoxCollider), typeof(Gift12)).transform.position = new Vector3(2, -4, 0);
        character.AddComponent<CharacterSoundPlayer>();
        MicControlC sound = Obj("SoundToggle", typeof(Toggle), typeof(MicControlC)).GetComponent<MicControlC>();
        sound.isSoundOn = sound.GetComponent<Toggle>();
        sound.isSoundOn.onValueChanged.Add(_ => sound.ToogleSound());
        room.SettingsSoba = Obj("SettingsRoom");
        foreach (Type click in new[] { typeof(UISoundPlayer), typeof(RSoundPlay), typeof(SettingsSoundPlayer), typeof(ZSound) })
            Child(room.SettingsSoba, click.Name, typeof(AudioSource), click);
        room.SettingsSoba.SetActive(false);
        // The two living rooms are deactivated here. Children added to them later, such as the
        // toys and the mini-games icon, are created under an inactive parent.
        foreach (GameObject r in new[] { room.livingRoom, room.LivingRoom2 }) r.SetActive(false);

        // The need popups show their manager's percentage in a child text.
        foreach (var (need, manager) in new (string, MonoBehaviour)[] { ("play", managers.GetComponent<PlayManager>()),
            ("eat", managers.GetComponent<EatManager>()), ("wc", managers.GetComponent<WCManager>()), ("sleep", managers.GetComponent<SleepManager>()) })
        {
            // The need's name builds every name in this step. For "play" the popup is
            // "playPercentage", its Text child is "play percent", and that Text goes into
            // PlayManager.percentageText. The popup itself goes into RoomManager.playPercentage.
            GameObject popup = Obj(need + "Percentage");
            manager.GetType().GetField("percentageText").SetValue(manager, Child(popup, need + " percent", typeof(Text)).GetComponent<Text>());
            popup.SetActive(false);
            typeof(RoomManager).GetField(need + "Percentage").SetValue(room, popup);
        }

        // The age gate: a room holding the panel with the year picker and the child-mode question,
        // asked when the age in the gate's year is under its limit.
        room.AgeGeneratorSoba = Obj("AgeRoom");
        // The AgeGenerator sits on the Age child, and its picker and question are children of that
        // same object.
        room.Age = Child(room.AgeGeneratorSoba, "Age", typeof(AgeGenerator));
        AgeGenerator age = room.Age.GetComponent<AgeGenerator>();
        age.AgeGenerator1 = Child(room.Age, "AgePicker");
        age.ChildModeObject = Child(room.Age, "ChildModeQuestion");
        age.ChildModeObject.SetActive(false);
        (age.Number1, age.Number2, age.Number3, age.SadasnjaGodina, age.Granica) = (1999, 2000, 2001, 2017, 13);
        room.AgeGeneratorSoba.SetActive(false);

        // The only content of this object is an Animator and the tag MOPS.
        new GameObject("Mops") { tag = "MOPS" }.AddComponent<Animator>();

        // The item containers the player arranges: a prefab per item (the TV, the hat) or a
        // texture on the container's material (the wall, the clothes).
        Container(room.livingRoom, "TV", "item-container", "living-room", "tv");
        // The wall container only changes its material, while the TV container places its prefab.
        Container(room.livingRoom, "LivingWall", "item-container", "living-room", "wall")._setMaterialOnly = true;
        room.Presvlacenje1 = Obj("WardrobeRoom");
        Container(room.Presvlacenje1, "Hats", "wardrobe-container", "wardrobe", "hats");
        InstantiateItems clothes = Container(room.Presvlacenje1, "Clothes", "wardrobe-container", "wardrobe", "clothes");
        // The clothes container sets both flags: material only, and two materials.
        clothes._setMaterialOnly = clothes._twoMaterials = true;
        room.Presvlacenje1.SetActive(false);
        Obj("CloseButton", typeof(closewarderobeandarangmant));

        // Play in the rooms: the mini-games list, the xylophone, the guitar show, the gym and toys.
        Child(room.livingRoom, "MiniGamesIcon", typeof(BoxCollider), typeof(MiniGames)).transform.position = new Vector3(2.5f, 0, -2);
        Obj("Xylophone", typeof(Xylophone));
        Obj("XylophoneKeys", typeof(ksilofon));
        Child(room.livingRoom, "GuitarShow", typeof(PlayGuitar));
        Child(room.livingRoom, "Gym", typeof(GymWorkOut)).GetComponent<GymWorkOut>().Character = character;
        // The three toys are placed on one row at y 4.5, z -2, each at its own x. Each is named
        // after its script type.
        foreach (var (toy, x) in new[] { (typeof(Tv), -2.5f), (typeof(Stolica), -1.5f), (typeof(PandaSmrdi), 1.5f) })
            Child(room.livingRoom, toy.Name, typeof(BoxCollider), typeof(AudioSource), toy).transform.position = new Vector3(x, 4.5f, -2);
        Child(room.livingRoom, "Gizmo", typeof(BoxCollider), typeof(Animator), typeof(gizmo)).transform.position = new Vector3(-1.5f, -4.5f, -2);
        Child(room.livingRoom, "Gizmo1", typeof(BoxCollider), typeof(Animator), typeof(gizmo1)).transform.position = new Vector3(-2.5f, -4.5f, -2);
        Child(room.livingRoom, "Teddy", typeof(MeckaSkalaza));
        Child(room.livingRoom, "Pumpkin", typeof(TikvaSwich));
        Obj("Smiley", typeof(MenjaSmajli));
        Obj("Shadow", typeof(Senka));
        Obj("FoodGuard", typeof(ZabraniHranu));
        Child(room.Kitchen, "KitchenLayout", typeof(MalaVelikaPolozaj));

        // The level-up canvas lists the new level's items, each a copy of the UIItem prefab.
        LevelManager levels = managers.GetComponent<LevelManager>();
        // LevelManager copies this prefab for each listed item, so its Text and Image children are
        // added before any copies are made.
        levels.UIItem = Engine.Prefab("UIItem");
        Child(levels.UIItem, "Text", typeof(Text));
        Child(levels.UIItem, "Image", typeof(Image));

        // The daily reward, the prize wheel with its named segments, and the share buttons.
        Obj("DailyReward", typeof(DailyManager));
        GameObject wheel = Obj("Wheel", typeof(BoxCollider), typeof(Rulet));
        GameObject circle = Child(wheel, "Circle");
        // Twelve named children under Circle, each with a collider, created in the order of this
        // list.
        foreach (string segment in new[] { "5", "500", "NapitakSrecan", "300", "Spavanje", "100", "Max", "1000", "20", "30", "Jedenje", "15" })
            Child(circle, segment, typeof(BoxCollider));
        wheel.GetComponent<Rulet>().Circle = circle;
        // The wheel is built complete and then hidden.
        wheel.SetActive(false);
        Child(room.SettingsSoba, "Share", typeof(BoxCollider), typeof(AudioSource), typeof(btnShare)).transform.position = new Vector3(2.5f, 4.5f, -5);
        Child(room.SettingsSoba, "MoreGames", typeof(BoxCollider), typeof(btnMoreGames)).transform.position = new Vector3(-2.5f, 4.5f, -5);
        Obj("BannerButtons", typeof(sakrijvidi));

        // Settings, the language button and the labels it translates, the shop and its prices.
        Obj("SettingsButtons", typeof(Settings));
        Button english = Child(room.SettingsSoba, "English", typeof(Button)).GetComponent<Button>();
        // The English button switches TextManager to the "local_en" language key.
        english.onClick.Add(() => TextManager.Instance1.SetLanguage("local_en"));
        GameObject labels = Obj("Labels");
        // tx_LOC keys: the play label uses a UI Text, and the shop label uses a TextMesh flagged
        // by textMeshbool.
        Child(labels, "PlayLabel", typeof(Text), typeof(tx_LOC)).GetComponent<tx_LOC>().STRING = "play";
        tx_LOC shopLabel = Child(labels, "ShopLabel", typeof(TextMesh), typeof(tx_LOC)).GetComponent<tx_LOC>();
        (shopLabel.STRING, shopLabel.textMeshbool) = ("shop", true);
        Obj("Shop", typeof(Ui), typeof(BuyCoins));
        // The five price fields receive the GameObjects that carry the Text components, not the
        // Text components themselves.
        PrikazijLocCenu prices = Obj("Prices", typeof(PrikazijLocCenu)).GetComponent<PrikazijLocCenu>();
        (prices.text1, prices.text2, prices.text3, prices.text4, prices.text5) =
            (Obj("Price1", typeof(Text)), Obj("Price2", typeof(Text)), Obj("Price3", typeof(Text)), Obj("Price4", typeof(Text)), Obj("Price5", typeof(Text)));

        GameObject ads = new GameObject("Ads");
        ads.AddComponent<adsUnity>();
        ads.AddComponent<Purchaser>();

        new GameObject("TextManager").AddComponent<TextManager>();
        GameObject lamp = new GameObject("lamp");
        lamp.AddComponent<BoxCollider>();
        lamp.AddComponent<AudioSource>();
        LightToggle lampToggle = lamp.AddComponent<LightToggle>();
        // The lamp's switch calls Toggle1 when it is flipped.
        lampToggle.Prekidac = Obj("LampSwitch", typeof(Toggle)).GetComponent<Toggle>();
        // The handler ignores the toggle's new value, so each change calls Toggle1 once.
        lampToggle.Prekidac.onValueChanged.Add(_ => lampToggle.Toggle1());
        room.MiniGamesSoba = Obj("MiniGamesRoom");
        // The mini-games room holds a content area and the menu that carries both mini-game
        // scripts. The room is switched off once these are built.
        Child(room.MiniGamesSoba, "Content", typeof(RectTransform));
        Child(room.MiniGamesSoba, "MiniGamesMenu", typeof(GameMiniMAnager), typeof(minigameList));
        room.MiniGamesSoba.SetActive(false);

        // The pet listens: AudioVisualizer hears the microphone, MikControl records and plays back.
        MikControl talk = Obj("Microphone", typeof(MikControl)).GetComponent<MikControl>();
        // aud is read from the same Microphone object that holds MikControl.
        talk.aud = talk.GetComponent<AudioSource>();
        // AudioVisualizer declares RequireComponent(AudioSource), so AddComponent also adds the
        // AudioSource it reads in Start.
        Obj("Listener", typeof(AudioVisualizer));

        // One camera and one audio mixer serve every script that names them.
        AudioMixer mixer = new AudioMixer { name = "Mixer" };
        // The loop scans every component on every scene object. A field named CameraMrda is set
        // with no type check, so it must accept a GameObject. A field named mixer is set only when
        // its type is AudioMixer.
        foreach (Component c in Engine.SceneObjects.SelectMany(g => g.GetComponents<Component>()))
        {
            c.GetType().GetField("CameraMrda")?.SetValue(c, camera);
            if (c.GetType().GetField("mixer")?.FieldType == typeof(AudioMixer)) c.GetType().GetField("mixer").SetValue(c, mixer);
        }
        // Fill comes last, so every reference set above is kept and only null fields are filled.
        Fill();
    }

    /// <summary>
    /// Creates a top-level object and adds the given components in order.
    /// </summary>
    internal static GameObject Obj(string name, params Type[] components)
    {
        GameObject g = new GameObject(name);
        foreach (Type t in components) g.AddComponent(t);
        return g;
    }

    /// <summary>
    /// SetParent with worldPositionStays false keeps the new object's local transform at the origin
    /// of its parent. Setting transform.position afterwards gives a world position.
    /// </summary>
    internal static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        GameObject g = Obj(name, components);
        g.transform.SetParent(parent.transform, false);
        return g;
    }

    /// <summary>
    /// Every container gets uniqueID 1. Its tag and two JSON level keys select its items.
    /// </summary>
    static InstantiateItems Container(GameObject room, string name, string tag, string level0, string level1)
    {
        InstantiateItems items = Child(room, name, typeof(InstantiateItems)).GetComponent<InstantiateItems>();
        items.tag = tag;
        (items.JSONLevel0, items.JSONLevel1, items.uniqueID) = (level0, level1, 1);
        return items;
    }

    /// <summary>
    /// The names are numbered from 1. For example Row("box", 2) gives "box 1" and "box 2".
    /// </summary>
    static GameObject[] Row(string name, int count, params Type[] components) =>
        Enumerable.Range(1, count).Select(i => Obj(name + " " + i, components)).ToArray();

    /// <summary>
    /// The need script must declare a float field named decSpeed and a Slider field named slid. Its
    /// slider lives on its own top-level object, for example "PlayManager slider", with a maximum
    /// of 100.
    /// </summary>
    static void Need(MonoBehaviour need)
    {
        need.GetType().GetField("decSpeed").SetValue(need, 60f);
        GameObject bar = new GameObject(need.GetType().Name + " slider");
        Slider slider = bar.AddComponent<Slider>();
        slider.maxValue = 100;
        need.GetType().GetField("slid").SetValue(need, slider);
    }

    /// <summary>
    /// Gives every empty inspector reference of the scene's scripts a blank placeholder of its type:
    /// an inactive object for a GameObject, a new object holding the component for a component, a
    /// blank asset; arrays and lists start empty and strings blank, as Unity serialises them.
    /// </summary>
    public static void Fill()
    {
        // For each script, the loop walks up from its own type to the first base type in
        // GameObject's assembly. DeclaredOnly reads each class's fields once. A field is filled
        // when it is public or marked SerializeField and currently null. Value types are never
        // null, so they are left alone. A private SerializeField Transform named target gets the
        // transform of a new object called "target".
        foreach (MonoBehaviour script in Engine.SceneObjects.SelectMany(g => g.GetComponents<MonoBehaviour>()))
            for (Type t = script.GetType(); t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(script) == null)
                        f.SetValue(script, Placeholder(f.FieldType, f.Name));
    }

    /// <summary>
    /// The order of the checks matters. Strings, arrays and lists are handled before the assembly
    /// test, so a List of a game type still starts empty. A field of any type from another
    /// assembly, including the game's own scripts, stays null.
    /// </summary>
    static object Placeholder(Type type, string name)
    {
        if (type == typeof(string)) return "";
        if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
        if (typeof(IList).IsAssignableFrom(type)) return Activator.CreateInstance(type);
        if (type.Assembly != typeof(GameObject).Assembly) return null;
        // A GameObject field gets an inactive object named after the field, so that object runs
        // none of its components.
        if (type == typeof(GameObject))
        {
            GameObject g = new GameObject(name);
            g.SetActive(false);
            return g;
        }
        // A Transform field gets the transform of a new active object named after the field.
        if (type == typeof(Transform)) return new GameObject(name).transform;
        // Other component types get a new object named after the field, with that component added
        // to it.
        if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name).AddComponent(type);
        // The material has no shader and is named after the field.
        if (type == typeof(Material)) return new Material((Shader)null) { name = name };
        // Any Texture or Texture2D field gets a 4 by 4 texture.
        if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(4, 4) { name = name };
        if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !type.IsAbstract)
        {
            // The true argument lets Activator use a non-public parameterless constructor.
            var asset = (UnityEngine.Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }
        // Remaining types, such as abstract engine types, stay null.
        return null;
    }
}
