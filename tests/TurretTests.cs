/*
 * Checks that Turretfire shoots at the Player-tagged object through its WeaponLauncher only when
 * that object is within Range, has no collider in between and is ahead of the turret, at most once
 * per delay. Shots counts and destroys every shell clone, so each check sees only the shells fired
 * since the previous one.
 */
using UnityEngine;
using Xunit;

public class TurretTests : Host
{
    static int Shots()
    {
        int shots = 0;
        // Find returns null once no clone is left, which ends the loop.
        for (GameObject shell; (shell = GameObject.Find("shell(Clone)")) != null; shots++)
            Object.Destroy(shell);
        return shots;
    }

    [Fact]
    public void FiresAtThePlayerInRangeInSightAndAheadOncePerDelay()
    {
        GameObject player = new GameObject("player") { tag = "Player" };
        player.AddComponent<BoxCollider>();
        player.transform.position = new Vector3(0, 0, 10);
        Turretfire turret = new GameObject("turret").AddComponent<Turretfire>();
        turret.Range = 20;
        turret.delay = 1;
        turret.weapon = turret.gameObject.AddComponent<WeaponLauncher>();
        turret.weapon.projectile = new GameObject("shell");
        Engine.Step(0);
        // The first shot comes at 1 s: none at 0.875 s.
        Run(0.875f);
        Assert.Equal(0, Shots());
        Run(0.125f);
        Assert.Equal(1, Shots());
        Run(0.875f);
        Assert.Equal(0, Shots());
        Run(0.125f);
        Assert.Equal(1, Shots());

        // At z 30 the player is beyond the range of 20, so two seconds pass with no shot.
        player.transform.position = new Vector3(0, 0, 30);
        Run(2);
        Assert.Equal(0, Shots());
        player.transform.position = new Vector3(0, 0, 10);
        // The wall at z 5 lies between the turret at the origin and the player at z 10 and blocks
        // every shot.
        GameObject wall = new GameObject("wall");
        wall.AddComponent<BoxCollider>();
        wall.transform.position = new Vector3(0, 0, 5);
        Run(2);
        Assert.Equal(0, Shots());
        Object.Destroy(wall);

        // Moved to x 10, the player is not fired at during five 0.02 s steps; within the next
        // second the turret fires once, now facing +x.
        player.transform.position = new Vector3(10, 0, 0);
        for (int frame = 0; frame < 5; frame++)
            Engine.Step(0.02f);
        Assert.Equal(0, Shots());
        Run(1);
        Assert.Equal(1, Shots());
        Assert.Equal(1, turret.transform.forward.x, 2);
    }
}
