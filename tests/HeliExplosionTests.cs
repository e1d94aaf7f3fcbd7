/*
 * Checks the helicopter blast: once HeliExplosion.isblast is set, each of the heli's thirteen
 * children gets a box collider and a rigidbody of mass 100, the next frames clear their kinematic
 * flag, turn gravity on and push a near piece outward, a kinematic body 50 units away keeps zero
 * velocity, and the level ends flagged as failed. Step(0) first runs Awake and Start, so the blast
 * starts on a set-up scene.
 */
using UnityEngine;
using Xunit;

public class HeliExplosionTests : Host
{
    [Fact]
    public void BlastPushesPiecesInRadiusOnceAndFailsTheLevel()
    {
        new GameObject("gameController").AddComponent<gameController>();
        HeliExplosion heli = new GameObject("heli").AddComponent<HeliExplosion>();
        heli.radius = 10;
        heli.power = 500;
        for (int i = 0; i < 13; i++)
            new GameObject("piece " + i).transform.parent = heli.transform;
        // Piece 0 sits 2 units out along x, well inside radius 10, so a push away from the heli
        // must give it a positive x velocity.
        heli.transform.GetChild(0).position = new Vector3(2, 0, 0);
        GameObject far = new GameObject("far");
        far.transform.position = new Vector3(50, 0, 0);
        far.AddComponent<BoxCollider>();
        Rigidbody farBody = far.AddComponent<Rigidbody>();
        farBody.isKinematic = true;
        Engine.Step(0);
        HeliExplosion.isblast = true;
        Engine.Step(0.05f);
        Rigidbody body = heli.transform.GetChild(0).GetComponent<Rigidbody>();
        Assert.Equal(100, body.mass);
        for (int i = 0; i < 13; i++)
            Assert.NotNull(heli.transform.GetChild(i).GetComponent<BoxCollider>());
        // Reset here so the run below must itself make the piece dynamic and gravity-bound again.
        body.isKinematic = true;
        body.useGravity = false;
        Run(0.125f);
        Assert.False(body.isKinematic);
        Assert.True(body.useGravity);
        Vector3 pushed = body.velocity;
        Assert.True(pushed.x > 0);
        Assert.True(farBody.isKinematic);
        Assert.Equal(0, farBody.velocity.magnitude);

        Run(1.375f);
        // Unchanged velocity after 1.375 s more means the push came only once, as this Rigidbody
        // never integrates or damps velocity.
        Assert.Equal(pushed.x, body.velocity.x);
        Assert.True(gameController.ins.isLevelFail);
    }
}
