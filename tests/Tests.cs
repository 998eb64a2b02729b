/*
 * Each test runs against a freshly rebuilt scene with empty input. It drives the components
 * through Game's Send, Contact and Hit helpers, then checks velocities, health values, which
 * objects remain in Object.scene, and the UI text and scene index left behind.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Tests
{
    /// <summary>
    /// xUnit makes a new Tests instance for each test, so this runs before every one. Input and the
    /// scene are static and shared, so both must be reset here or one test's held keys and bullets
    /// would leak into the next.
    /// </summary>
    public Tests()
    {
        Input.axes.Clear();
        Input.held.Clear();
        Input.released.Clear();
        Game.Build();
    }

    [Fact]
    public void MovingPushesByTheAxesAndShootsOnlyOnJump()
    {
        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = -1;
        Game.Send("FixedUpdate");
        // The velocity equals the axis values, (1, -1). No bullet exists because Jump was never
        // held.
        Assert.Equal(new Vector2(1, -1), Game.player.GetComponent<Rigidbody2D>().velocity);
        Assert.Null(Game.Shot());
    }

    [Fact]
    public void HoldingJumpShootsABulletAlongItsRight()
    {
        // The player is placed away from the origin, so the shot's start point of (3, 2, 0) shows
        // that the bullet spawns at the player.
        Game.player.transform.position = new(3, 2, 0);
        Input.held.Add("Jump");
        Game.Send("FixedUpdate");
        Assert.Equal(new Vector2(20, 0), Game.Shot().GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(new Vector3(3, 2, 0), Game.Shot().transform.position);
    }

    [Fact]
    public void EnemyFiresFromFirePointOnlyAtThePlayer()
    {
        // The NPC entering the trigger fires nothing. Assert.Single then proves that the player's
        // contact creates exactly one clone.
        Game.Contact(Game.enemy, Game.npc);
        Assert.Null(Game.Shot());
        Game.Contact(Game.enemy, Game.player);
        var shot = Assert.Single(Object.scene, g => g.name == "Bullet(Clone)");
        Assert.Equal(new Vector3(4, 1, 0), shot.transform.position);
        Assert.Equal(new Vector2(-20, 0), shot.GetComponent<Rigidbody2D>().velocity);
    }

    [Fact]
    public void BulletsHurtAndAreGoneAndKillAnEnemyAtZero()
    {
        Game.Contact(Game.enemy, Game.player);
        Game.Hit(Game.enemy);
        // The enemy starts at 40 and one hit leaves 20, so each bullet deals 20. The null Shot
        // shows that a bullet is removed once it hits.
        Assert.Equal(20, Game.enemy.GetComponent<enemyController>().enemCurHlth);
        Assert.Null(Game.Shot());
        Assert.Contains(Game.enemy, Object.scene);
        Game.Contact(Game.enemy, Game.player);
        Game.Hit(Game.enemy);
        Assert.DoesNotContain(Game.enemy, Object.scene);
    }

    [Fact]
    public void HealthBarFollowsAndDeathLoadsGameOver()
    {
        Game.Contact(Game.enemy, Game.player);
        Game.Hit(Game.player);
        Game.Send("Update");
        Assert.Equal(80, Game.stats.hlthBar.value);
        Assert.Contains(Game.player, Object.scene);
        // At 20, the next 20-point hit brings health to zero. The player leaves the scene at once,
        // but the scene load is only observed after the following Update, which loads index 2.
        Game.stats.curHlth = 20;
        Game.Contact(Game.enemy, Game.player);
        Game.Hit(Game.player);
        Assert.DoesNotContain(Game.player, Object.scene);
        Game.Send("Update");
        Assert.Equal(2, SceneManager.lastLoaded);
    }

    [Fact]
    public void GoldIsPickedUpByThePlayerOnly()
    {
        // Contact from the NPC leaves the coin in place. Only the player's contact removes it and
        // sets the counter text.
        Game.Contact(Game.coin, Game.npc);
        Assert.Contains(Game.coin, Object.scene);
        Game.Contact(Game.coin, Game.player);
        Assert.DoesNotContain(Game.coin, Object.scene);
        Assert.Equal("Gold: 1", Game.coin.GetComponent<Money>().goldText.text);
    }

    [Fact]
    public void DialogueShowsForThePlayerOnSubmitAndClosesWhenHeld()
    {
        // This is the order Main uses: Submit is released, then Update and FixedUpdate run before
        // any stay contact. The enemy staying in the trigger leaves the box closed.
        Input.released.Add("Submit");
        Game.Send("Update");
        Input.released.Clear();
        Game.Send("FixedUpdate");
        Game.Contact(Game.npc, Game.enemy, "OnTriggerStay2D");
        Assert.False(Game.talk.dBox.activeSelf);
        Game.Contact(Game.npc, Game.player, "OnTriggerStay2D");
        Assert.True(Game.talk.dBox.activeSelf);
        Assert.Equal("Mind the guard by the gate.", Game.talk.dText.text);
        Input.held.Add("Submit");
        Game.Send("Update");
        Assert.False(Game.talk.dBox.activeSelf);
    }

    [Fact]
    public void PlayLoadsTheNamedScene()
    {
        // Whatever name the click receives is what SceneManager records as loaded.
        new GameObject("Menu").AddComponent<PlayButton>().OnMouseClick("Level1");
        Assert.Equal("Level1", SceneManager.lastLoaded);
    }
}
