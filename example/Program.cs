// Plays the engine: builds the scene, runs a frame per input line.
using static System.Reflection.BindingFlags;
using UnityEngine;
using UnityEngine.UI;

Build();
for (string line; (line = Console.ReadLine()) != null;)
    Frame(line);

public static partial class Program {
    public static Transform player;
    /// <summary>
    /// InventoryManager gets this same array, so the slots it fills are what Frame prints and what
    /// the tests read.
    /// </summary>
    public static Slot[] slots = new Slot[3];

    public static void Build() {
        // Scene and axes are static; clearing them lets a rebuild start empty instead of still
        // messaging objects from earlier builds.
        GameObject.scene.Clear();
        Input.axes.Clear();
        var manager = new GameObject { tag = "GameManager" };
        manager.AddComponent<PlayerInteraction>();
        manager.AddComponent<InventoryManager>().slots = slots;
        // Only bit 8 is set, matching the layer 8 given to every item below.
        Set(manager.AddComponent<ItemPickup>(), "layer", (LayerMask)(1 << 8));
        var body = new GameObject { tag = "Player" };
        body.AddComponent<Rigidbody>();
        Set(body.AddComponent<PlayerController>(), "speed", 5);
        new GameObject().transform.SetParent(player = body.transform);
        for (int i = 0; i < slots.Length; i++) {
            var slot = new GameObject();
            slot.AddComponent<Image>();
            slots[i] = slot.AddComponent<Slot>();
            new GameObject().AddComponent<Text>().transform.SetParent(slot.transform);
        }
        // Both cans share id 1 and lie on the z axis at 2 and 3; the bottle, id 2, sits at x 2, z
        // 2.
        foreach (var (name, id, x, z) in new[] { ("Can", 1, 0, 2), ("Can", 1, 0, 3), ("Bottle", 2, 2, 2) }) {
            var item = new GameObject { layer = 8 };
            item.transform.localPosition = new(x, 0, z);
            item.AddComponent<Collider>();
            var data = item.AddComponent<Item>();
            (data.iName, data.iID, data.iIcon) = (name, id, new Sprite());
        }
        // Every object gets Awake before any object gets Start.
        Send("Awake");
        Send("Start");
    }

    public static void Frame(string line, int steps = 1) {
        // The last space splits name from value: "Mouse X 90" sets axis "Mouse X" to 90. A line
        // without a space sets no axis, and axes keep their values in later frames.
        int cut = line.LastIndexOf(' ');
        Input.keyDown = line;
        if (cut > 0)
            Input.axes[line[..cut]] = float.Parse(line[cut..]);
        // With steps 0, no FixedUpdate runs this frame.
        while (steps-- > 0)
            Send("FixedUpdate");
        Send("Update");
        Console.WriteLine($"{player.position} {player.GetChild(0).forward} {player.GetComponent<Rigidbody>().velocity} {Cursor.lockState} {string.Join(" ", slots.Select(s => $"{s.itemID}x{s.stackAmount}"))}");
    }

    /// <summary>
    /// Iterates over a copy of the scene, so objects destroyed during a message drop out without
    /// breaking the loop.
    /// </summary>
    static void Send(string message) => GameObject.scene.ToList().ForEach(o => o.SendMessage(message));

    // As Unity's scene loading would.
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, Instance | NonPublic).SetValue(script, value);
}
