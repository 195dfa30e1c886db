// The example: does the Unity engine's part for the scripts in src/. It lays out each scene in code, with the
// components' fields linked as the editor would, sends Awake and Start to it, turns each typed line into a click
// (`Object Method [argument]`) or a key press (`key LeftArrow`), and prints the screen after each line.
using TMPro;
using UnityEngine;

public static class Program {

    /// <summary>
    /// Parentless objects of the scene now laid out, in creation order; Obj adds to it, Open
    /// empties it, and that order sets the order of Awake, Start, Update and printing.
    /// </summary>
    static readonly List<GameObject> Roots = new List<GameObject>();
    /// <summary>
    /// The scene laid out; Enter compares it with Application.loadedLevelName to see whether a
    /// script loaded another.
    /// </summary>
    static string scene;

    public static void Main (string[] args) {
        Open(args.Length > 0 ? args[0] : "Main Menu");
        for (string line; (line = Console.ReadLine()) != null; ) Enter(line);
    }

    // Lays out the scene, sends Awake, then Start, to all of it, and prints it.
    public static void Open (string name) {
        Application.LoadLevel(scene = name);
        Roots.Clear();
        switch (name) {
            case "Main Menu": MainMenuScene(); break;
            case "Mode Selection": ModeSelectionScene(); break;
            case "Vehicle Selection": VehicleSelectionScene(); break;
            case "Level Selection": LevelSelectionScene(); break;
            case "Game Play": GamePlayScene(); break;
            default: Console.WriteLine("No scene " + name); break;
        }
        // Every object gets Awake before any gets Start; BroadcastMessage also reaches hidden
        // children, so inactive dialogues and panels are started too.
        foreach (var root in Roots) root.BroadcastMessage("Awake");
        foreach (var root in Roots) root.BroadcastMessage("Start");
        Print();
    }

    // One typed line: a click on a named object's method, or a key pressed for one frame; then the loaded scene.
    public static void Enter (string line) {
        // At most three words: the third keeps the rest of the line, spaces included, so "Message
        // setAndShowText Ready set" passes "Ready set".
        var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try {
            if (words[0] == "key") {
                // An unknown key name or a missing second word throws here and is reported below;
                // the parse is case-sensitive.
                Input.keyDown = Enum.Parse<KeyCode>(words[1]);
                // The list is built before any Update runs, so objects shown or hidden during this
                // frame do not change who gets it.
                foreach (var (obj, _) in Walk(true).ToList()) obj.SendMessage("Update", null, SendMessageOptions.DontRequireReceiver);
            }
            else {
                // Find also searches hidden objects, so a hidden dialogue can still be clicked.
                var target = Find(words[0]) ?? throw new ArgumentException("No object " + words[0]);
                // A third word naming an object passes that object, which SendMessage turns into
                // the component or name the method takes; otherwise the plain word goes, e.g.
                // "Night".
                target.SendMessage(words[1], words.Length > 2 ? (object)Find(words[2]) ?? words[2] : null);
            }
        }
        catch (Exception e) {
            // Reflection wraps a script's exception, with the script's own as InnerException, so
            // that message is printed.
            Console.WriteLine((e.InnerException ?? e).Message);
        }
        // The key is released after one frame, so GetKeyDown is true only during that line's
        // Update.
        Input.keyDown = null;
        // A script that called Application.LoadLevel changed loadedLevelName, so that scene is
        // laid out; this runs after an error too.
        if (Application.loadedLevelName != scene) Open(Application.loadedLevelName);
        else Print();
    }

    /// <summary>
    /// Depth-first over all objects, hidden ones included; the first name match wins, and null
    /// comes back when none matches.
    /// </summary>
    public static GameObject Find (string name) => Walk(false).Select(w => w.obj).FirstOrDefault(o => o.name == name);

    // The active objects, indented, with their text, and their x scale where it is not 1.
    static void Print () {
        Console.WriteLine("== " + scene);
        foreach (var (obj, depth) in Walk(true)) {
            var text = obj.GetComponent<TextMeshProUGUI>();
            float x = obj.transform.localScale.x;
            Console.WriteLine(new string(' ', 2 * depth) + obj.name + (text != null ? ": " + text.text : "") + (x != 1 ? " x" + x : ""));
        }
    }

    static IEnumerable<(GameObject obj, int depth)> Walk (bool activeOnly) => Roots.SelectMany(r => Walk(r, 0, activeOnly));

    /// <summary>
    /// Pre-order, each child one level deeper; with activeOnly an inactive object drops its whole
    /// branch, active children included.
    /// </summary>
    static IEnumerable<(GameObject obj, int depth)> Walk (GameObject obj, int depth, bool activeOnly) {
        if (activeOnly && !obj.activeSelf) yield break;
        yield return (obj, depth);
        for (int i = 0; i < obj.transform.childCount; i++) {
            foreach (var child in Walk(obj.transform.GetChild(i).gameObject, depth + 1, activeOnly)) yield return child;
        }
    }

    /// <summary>
    /// Without a parent the object becomes a root; active false makes it start hidden.
    /// </summary>
    static GameObject Obj (string name, GameObject parent = null, bool active = true) {
        var obj = new GameObject(name);
        if (parent == null) Roots.Add(obj);
        else obj.transform.parent = parent.transform;
        obj.SetActive(active);
        return obj;
    }

    // As the editor links a component's fields: an object under parent for each field, named as the field,
    // set to the object itself or to its component of the field's type.
    static List<GameObject> Link (Component component, GameObject parent, params string[] fields) {
        var objects = new List<GameObject>();
        foreach (var field in fields) {
            var info = component.GetType().GetField(field);
            var obj = Obj(field, parent);
            // A GameObject field gets the new object; any other field type gets a new component of
            // that type on it. Names must be public fields, the only kind GetField finds without
            // binding flags.
            info.SetValue(component, info.FieldType == typeof(GameObject) ? obj : obj.AddComponent(info.FieldType));
            objects.Add(obj);
        }
        return objects;
    }

    static void Hide (List<GameObject> objects) {
        foreach (var obj in objects) obj.SetActive(false);
    }

    static void Dialogues (List<GameObject> objects) {
        foreach (var obj in objects) obj.AddComponent<Dialogue>();
        Hide(objects);
    }

    static void MainMenuScene () {
        var root = Obj("MainMenu");
        var menu = root.AddComponent<MainMenu>();
        Dialogues(Link(menu, root, "SettingDialogue", "ExitDialogue"));
        root.AddComponent<SettingDialogue>().Dialogue = menu.SettingDialogue;
    }

    static void ModeSelectionScene () {
        var root = Obj("ModeSelection");
        var modes = root.AddComponent<ModeSelection>();
        foreach (var button in Link(modes, root, "SnowButton", "NightButton", "NatureButton")) {
            // Each button's SelectedImage is its first and only child and starts hidden; the tests
            // read child 0 as the selection mark.
            Hide(Link(button.AddComponent<ChangeImageOnClick>(), button, "SelectedImage"));
        }
    }

    static void VehicleSelectionScene () {
        // The vehicles come first, so that their saved data is loaded before VehicleSelection starts.
        var vehicles = Obj("Vehicles");
        // The holder is its own VehiclesParent; the cars below become its children, Car1 to Car3,
        // and Vehicles lists them in that order.
        vehicles.AddComponent<SaveLoadVehiclesData>().VehiclesParent = vehicles;
        Car(vehicles, "Car1", "Hatch GT|Front engine|FWD|1.6 L I4|120 hp|150 Nm|5-speed manual|1050 kg|No", 55, 40, 60, 50, 45, 0, 500);
        Car(vehicles, "Car2", "Rally S|Front engine|AWD|2.0 L I4|250 hp|330 Nm|6-speed manual|1300 kg|Yes", 70, 60, 70, 75, 70, 2000, 1000);
        Car(vehicles, "Car3", "Super V8|Mid engine|RWD|4.0 L V8|560 hp|600 Nm|7-speed dual clutch|1450 kg|Twin", 90, 85, 80, 85, 60, 6000, 2000);

        var root = Obj("VehicleSelection");
        var selection = root.AddComponent<VehicleSelection>();
        selection.gameEconomy = root.AddComponent<GameEconomy>();
        var unlock = root.AddComponent<VehicleUnlock>();
        var upgrade = root.AddComponent<VehicleUpgrade>();
        selection.Vehicles = Enumerable.Range(0, vehicles.transform.childCount).Select(i => vehicles.transform.GetChild(i).gameObject).ToArray();
        Link(selection, root, "vehicleDetail", "leftButton", "rightButton", "Lock", "BuyButton");
        // Every public field of VehicleDetail, such as VehicleName and TopSpeedBar, becomes a
        // child of the detail object.
        Link(selection.vehicleDetail, selection.vehicleDetail.gameObject, typeof(VehicleDetail).GetFields().Select(f => f.Name).ToArray());
        Dialogues(Link(unlock, root, "InsufficentCashDialogue", "UnlockVehicleConfirmationDialogue"));
        Dialogues(Link(upgrade, root, "InsufficentGoldDialogue", "UpgradekVehicleConfirmationDialogue", "UnlockVehicleDialogue"));

        // The level panel is its own hidden root, not under VehicleSelection, so either can be
        // hidden while the other shows.
        var panel = selection.levelSelection = Obj("LevelPanel", null, false);
        var pages = panel.AddComponent<LevelSelectionPageType>();
        pages.vehicleSelection = root;
        // Page1 holds levels 1 to 3 and Page2 levels 4 to 6.
        pages.Pages = new[] { Levels(Obj("Page1", panel), 1, 3), Levels(Obj("Page2", panel), 4, 3) };
        Dialogues(Link(pages, panel, "LevelLockDiaogue"));
        Hide(Link(pages, panel, "Loading"));
    }

    static void Car (GameObject parent, string name, string specs, float topSpeed, float breaks, float handling, float grip, float suspention, int price, int upgradePrice) {
        var s = specs.Split('|');
        // VehicleLocked comes from the price: Car1 at 0 starts unlocked, Car2 at 2000 and Car3 at
        // 6000 start locked.
        Obj(name, parent).AddComponent<VehicleData>().info = new VehicleInfo {
            VehicleName = s[0], Layout = s[1], Drive = s[2], Engine = s[3], Power = s[4], Torque = s[5], Gear = s[6], Weight = s[7], Turbo = s[8],
            TopSpeed = topSpeed, Breaks = breaks, Handling = handling, Grip = grip, Suspention = suspention,
            Price = price, VehicleLocked = price > 0, UpgradePrice = upgradePrice
        };
    }

    static GameObject Levels (GameObject parent, int first, int count) {
        // For example first 4 and count 3 give Level4 to Level6; each level's children are
        // LevelNoText then LockImage, so child 1 is the lock.
        for (int n = first; n < first + count; n++) {
            var level = Obj("Level" + n, parent).AddComponent<Level>();
            level.LevelNo = n;
            Link(level, level.gameObject, "LevelNoText", "LockImage");
        }
        return parent;
    }

    static void LevelSelectionScene () {
        var root = Obj("LevelSelection");
        var selection = root.AddComponent<LevelSelection>();
        selection.LevelsParent = Levels(Obj("Levels", root), 1, 4);
        Dialogues(Link(selection, root, "LevelLockDiaogue"));
        Hide(Link(selection, root, "Loading"));
    }

    static void GamePlayScene () {
        var root = Obj("GamePlay");
        var controls = root.AddComponent<SettingControls>();
        Link(controls, root, "mobileButton", "SteeringControls", "TiltControls", "ButtonControls");
        // The group buttons are linked under their group objects, so hiding a group hides its
        // buttons.
        Link(controls, controls.SteeringControls, "SteeringRace", "SteeringBreak", "SteeringWheel");
        Link(controls, controls.TiltControls, "TiltRace", "TiltBreak");
        Link(controls, controls.ButtonControls, "ButtonRace", "ButtonBreak", "ButtonTurnLeft", "ButtonTurnRight");
        var message = Obj("Message", null, false);
        message.AddComponent<TextMeshProUGUI>();
        message.AddComponent<TextEffects>();
    }
}
