/*
 * Runs the game as a headless program: it registers the scenes, loads scene 0 at once and then
 * steps the engine one simulated second at a time, printing one state line after each second. The
 * first time the pet scene (level 1) is seen, it checks that every listed manager reports Started.
 * Any exception caught from a callback, a manager that has not started, or never reaching the pet
 * scene ends the run with exit code 1. A run that succeeds ends by telling the game that the
 * player left the app, and returns 0.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the game as the player would: scene 0 (loading) loads the pet scene, then the game runs
/// and one line a simulated second shows its state. Usage: dotnet run --project example [seconds]
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        // int.Parse throws on an argument that is not a number. With no argument the run lasts 10
        // seconds, so Run(1) is called 10 times.
        int seconds = args.Length > 0 ? int.Parse(args[0]) : 10;
        Scenes.Register();
        Engine.LoadScene(0);
        bool reported = false;
        for (int s = 1; s <= seconds; s++)
        {
            Engine.Run(1);
            // Only the first recorded exception is printed, and the run stops after that second.
            if (Engine.Exceptions.Count > 0)
            {
                Console.Error.WriteLine("The game failed: " + Engine.Exceptions[0]);
                return 1;
            }
            // The reported flag makes this check and its message happen once, on the first second
            // that ends in the pet scene.
            if (Application.loadedLevel == 1 && !reported)
            {
                IGameManager[] managers = { Managers.Prefs, Managers.Player, Managers.Database, Managers.Coin, Managers.Level,
                    Managers.Inventory, Managers.Room, Managers.FoodShelf, Managers.Arrangement, Managers.Wardrobe, Managers.Notification };
                string[] waiting = managers.Where(m => m.status != ManagerStatus.Started).Select(m => m.GetType().Name).ToArray();
                if (waiting.Length > 0)
                {
                    Console.Error.WriteLine("Managers not started: " + string.Join(", ", waiting));
                    return 1;
                }
                Console.WriteLine("pet scene loaded, all " + managers.Length + " managers Started");
                reported = true;
            }
            Console.WriteLine(State(s));
        }
        if (!reported)
        {
            Console.Error.WriteLine("The pet scene was not reached.");
            return 1;
        }
        // Sends OnApplicationFocus(false) to the running scripts, as when the player leaves the
        // app, so they can react before the program exits.
        Engine.Focus(false);
        return 0;
    }

    static string State(int second)
    {
        string line = $"t={second}s scene={Application.loadedLevel}";
        // Outside the pet scene the line shows only the time and the scene index.
        if (Application.loadedLevel != 1) return line;
        RoomManager r = Managers.Room;
        // The room shown is the first active one in this order. For example, if both the kitchen
        // and the bedroom were active, "kitchen" is shown. When none is active, "none" is shown.
        string room = new[] { (r.livingRoom, "living room"), (r.LivingRoom2, "living room 2"), (r.Kitchen, "kitchen"), (r.WC, "WC"),
            (r.BedRoom, "bedroom"), (r.Supermarket, "supermarket"), (r.AgeGeneratorSoba, "age gate"), (r.SettingsSoba, "settings"),
            (r.MiniGamesSoba, "mini-games"), (r.Presvlacenje1, "wardrobe") }
            .Where(x => x.Item1.activeInHierarchy).Select(x => x.Item2).FirstOrDefault() ?? "none";
        PlayerManager p = Managers.Player;
        // The F0 format rounds each need to a whole number, so a value of 72.6 prints as 73.
        return line + $" room={room} coins={Managers.Coin.value} play={p.play.value:F0} eat={p.eat.value:F0} wc={p.wc.value:F0} sleep={p.sleep.value:F0} awake={p.isAwake}";
    }
}
