// The start: plays the Unity engine's part. Build() makes the scene the editor would hold and fills
// the inspector's fields; Main sends the engine's messages on scripted input and prints each result.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static System.Console;

public static class Game
{
    public static GameObject player, enemy, coin, npc;
    public static PlayerStatManager stats;
    public static Interaction talk;

    /// <summary>
    /// Can run repeatedly, as each test's constructor does. Clearing the scene first stops objects
    /// from an earlier build from staying alongside the new ones.
    /// </summary>
    public static void Build()
    {
        Object.scene.Clear();
        stats = new GameObject("Stats").AddComponent<PlayerStatManager>();
        stats.maxHlth = 100;
        stats.hlthBar = new GameObject("HealthBar").AddComponent<Slider>();
        // This bullet serves as the template for both shooters. Fired copies appear as
        // "Bullet(Clone)", the name Shot looks up.
        var bullet = new GameObject("Bullet");
        bullet.AddComponent<Rigidbody2D>();
        bullet.AddComponent<Bullet>();
        // A prefab: kept out of the scene.
        Object.Destroy(bullet);
        player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        var move = player.AddComponent<Movement>();
        move.speed = 50;
        move.bullet = bullet;
        enemy = new GameObject("Enemy");
        enemy.AddComponent<Collider2D>();
        var enemCon = enemy.AddComponent<enemyController>();
        enemCon.enemMaxHlth = 40;
        enemCon.bullet = bullet;
        // Tests show the enemy's shot starting at this position and moving at (-20, 0).
        enemCon.firePoint = new Transform { position = new(4, 1, 0), rotation = new(1, 0) };
        coin = new GameObject("Gold");
        var money = coin.AddComponent<Money>();
        money.plMan = stats;
        money.gold = coin;
        money.goldText = new GameObject("GoldText").AddComponent<Text>();
        talk = new GameObject("Dialogue").AddComponent<Interaction>();
        talk.dBox = new GameObject("DialogueBox");
        talk.dText = talk.dBox.AddComponent<Text>();
        talk.dBox.SetActive(false);
        npc = new GameObject("NPC");
        npc.AddComponent<Collider2D>();
        npc.AddComponent<dialogueHolder>().dialogue = "Mind the guard by the gate.";
        // Start goes out only after every object exists and every field above is set.
        Send("Start");
    }

    public static void Send(string message)
    {
        // The scene is copied first, so objects a handler adds or destroys, such as a fired
        // bullet, do not change the collection being looped over.
        foreach (var g in Object.scene.ToArray())
        {
            g.SendMessage(message);
        }
    }

    /// <summary>
    /// The other object's Collider2D is passed as the message argument, so the target's trigger
    /// handler can tell who touched it.
    /// </summary>
    public static void Contact(GameObject target, GameObject other, string message = "OnTriggerEnter2D") =>
        target.SendMessage(message, other.GetComponent<Collider2D>());

    /// <summary>
    /// Returns null when no bullet is in the scene, which the tests rely on.
    /// </summary>
    public static GameObject Shot() => GameObject.Find("Bullet(Clone)");

    /// <summary>
    /// Needs a bullet already in the scene. That is why each Hit follows a jump or a Contact(enemy,
    /// player) that fires one.
    /// </summary>
    public static void Hit(GameObject target) => Contact(Shot(), target);

    static void Main()
    {
        // Loading a scene clears Object.scene, so Build must come after this, not before.
        new GameObject("Menu").AddComponent<PlayButton>().OnMouseClick("Game");
        WriteLine("Play loads: " + SceneManager.lastLoaded);
        Build();
        Input.axes["Horizontal"] = 1;
        Send("FixedUpdate");
        WriteLine("Player moves: " + player.GetComponent<Rigidbody2D>().velocity);
        // Input stays set until cleared, so the jump step runs without the earlier horizontal
        // axis.
        Input.axes.Clear();
        Input.held.Add("Jump");
        Send("FixedUpdate");
        Input.held.Clear();
        WriteLine("Shot moves: " + Shot().GetComponent<Rigidbody2D>().velocity);
        Hit(enemy);
        WriteLine("Enemy health after a hit: " + enemy.GetComponent<enemyController>().enemCurHlth);
        Contact(enemy, player);
        WriteLine("Enemy shot starts at: " + Shot().transform.position);
        Hit(player);
        // The bar is read after an Update. The first hit takes 100 down to 80.
        Send("Update");
        WriteLine("Health bar after a hit: " + stats.hlthBar.value);
        Contact(coin, player);
        WriteLine(coin.GetComponent<Money>().goldText.text);
        // Submit is released, then Update and FixedUpdate run before the NPC's stay contact, the
        // same order the dialogue test uses.
        Input.released.Add("Submit");
        Send("Update");
        Send("FixedUpdate");
        Contact(npc, player, "OnTriggerStay2D");
        WriteLine("Dialogue: " + talk.dText.text);
        Input.held.Add("Submit");
        Send("Update");
        WriteLine("Box shown after Submit: " + talk.dBox.activeSelf);
        // Each round fires one enemy bullet and lands it on the player for 20 damage. Starting
        // from 80, four rounds reach zero.
        while (stats.curHlth > 0)
        {
            Contact(enemy, player);
            Hit(player);
        }
        // The player is gone by now, but the game-over scene loads only on this Update.
        Send("Update");
        WriteLine("Player dead, loads: " + SceneManager.lastLoaded);
    }
}
