// The host: builds each loaded scene in code and runs frames from typed lines, printing a line for each.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Creates an object at (x, y, 0) with a box collider of width by height. The collider is a trigger
// unless trigger is false, so solid surfaces such as the ground must pass false.
GameObject Make(string name, float x, float y, float width = 1, float height = 1, bool trigger = true)
{
    var made = new GameObject(name);
    made.transform.position = new Vector3(x, y, 0);
    var collider = made.AddComponent<Collider2D>();
    (collider.size, collider.isTrigger) = (new Vector2(width, height), trigger);
    return made;
}

// Indexes in the build list are: 0 for menu, 1 for tutorial, and 2 to 11 for level1 to level10.
// For example, level1 is index 2.
Application.levels = ["menu", "tutorial", .. Enumerable.Range(1, 10).Select(i => "level" + i)];
// Runs on every load, so a restart rebuilds the scene from scratch. Every scene except the menu
// gets this same layout.
Application.onLoad = scene =>
{
    if (scene == "menu")
    {
        new GameObject("menu").AddComponent<playbutton>();
        new GameObject("music").AddComponent<AudioSource>().gameObject.AddComponent<audiostart>();
        return;
    }
    Make("ground", 22, -1, 56, 2, false);
    Make("pool floor", -10, -4, 8, 2, false);
    var ball = Make("MainObject", 0, 0.5f, trigger: false);
    var body = ball.AddComponent<Rigidbody2D>();
    (body.mass, body.drag) = (4, 1);
    ball.AddComponent<Movement>();
    new GameObject("Managment").AddComponent<Managment>();
    Make("coin", 3, 0.5f).AddComponent<Coin>();
    Make("coin", 6, 2).AddComponent<Coin>();
    // The two coins above are all this scene has, so maxcoins matches them.
    Make("door", 12, 1, 1, 2).AddComponent<door>().maxcoins = 2;
    var camera = new GameObject("camera").AddComponent<Camera>();
    (camera.transform.position, camera.ball) = (new Vector3(0, 1, -10), ball);
    var score = new GameObject("score");
    score.AddComponent<Score>().ScoreText = score.AddComponent<Text>();
    Make("water", -10, -1.5f, 8, 3).AddComponent<water>();
    Make("uplifter", -3, 2, 1, 4).AddComponent<uplifter>();
    new GameObject("wheel").AddComponent<wheelrotation>().rotatespeed = 90;
};

// This only records the scene as next. The load happens at the end of the first frame, which has
// no scripts to run yet.
SceneManager.LoadScene("menu");
Application.Frame(); // loads the menu
Application.Frame(); // its first frame starts the music
// Each typed line is an optional frame count followed by the held keys. For example, "60 d" holds
// d for 60 frames, and "space" holds space for one frame.
for (string line; (line = Console.ReadLine()) != null;)
{
    var keys = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int frames = 1;
    // "click play" invokes the method named clickplay through reflection; an unknown name finds no
    // method and does nothing. The keys are cleared, so one frame still runs with no keys, which
    // is when a load requested by the click takes effect.
    if (keys is ["click", var button] && GameObject.Find("menu") is { } menu)
    {
        typeof(playbutton).GetMethod("click" + button)?.Invoke(menu.GetComponent<playbutton>(), null);
        keys = [];
    }
    else if (keys is [var first, ..] && int.TryParse(first, out var count)) (frames, keys) = (count, keys[1..]);
    // If quit is set by the click, no frame runs and the loop breaks before printing.
    for (int i = 0; i < frames && !Application.quit; i++) Application.Frame(keys);
    if (Application.quit) break;
    var player = GameObject.Find("MainObject");
    // The position, speed, score, camera and wheel fields only appear when the scene has a
    // MainObject, which the menu lacks.
    Console.WriteLine(SceneManager.GetActiveScene().name + (player == null ? "" :
        $" at {player.transform.position} speed {player.GetComponent<Rigidbody2D>().velocity} score {GameObject.Find("score").GetComponent<Text>().text}" +
        $" camera {GameObject.Find("camera").transform.position} wheel {GameObject.Find("wheel").transform.eulerAngles.z:F2}") +
        (GameObject.Find("music").GetComponent<AudioSource>().isPlaying ? " music on" : " music off"));
}
