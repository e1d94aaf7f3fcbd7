/*
 * Drives the level-four trigger through a built scene: Scene wires a gameController and a Lvl4Tri
 * with the trigger's fire, camera and dummy-plane objects switched off, HitEagle sends a tagged
 * eagle into the trigger, and the facts then advance time and check which cameras, fires and GUI
 * parts are on. Engine.Reset sits between the two halves of a fact, so the second half starts from
 * a fresh scene.
 */
using UnityEngine;
using Xunit;

public class Level4Tests : Host
{
    gameController game;
    Lvl4Tri tri;

    /// <summary>
    /// cutscene4 picks the branch: with true the level camera comes on after the eagle hit, with
    /// false it stays off while the plane fire still starts.
    /// </summary>
    void Scene(bool cutscene4)
    {
        game = Fill(new GameObject("gameController").AddComponent<gameController>());
        game.cutscene4 = cutscene4;
        game.btns = Objects(3);
        game.skipBtns = Objects(4, true);
        game.map.SetActive(false);
        game.Gui.SetActive(false);
        tri = Fill(new GameObject("trigger").AddComponent<Lvl4Tri>());
        // These start inactive so that any later check finding them active shows the trigger
        // switched them on.
        foreach (GameObject off in new[] { tri.planeFire, tri.BuildingFire, tri.lvl4Cam, tri.PlaneLook, tri.Dummyplane })
            off.SetActive(false);
        Engine.Step(0);
    }

    hoMove HitEagle()
    {
        hoMove eagleMove = new GameObject("eagle") { tag = "eagle" }.AddComponent<hoMove>();
        eagleMove.speed = 10;
        eagleMove.gameObject.AddComponent<Animation>();
        // The hit arrives as an OnTriggerEnter message carrying the eagle's own BoxCollider, the
        // argument a physics contact would pass.
        tri.gameObject.SendMessage("OnTriggerEnter", eagleMove.gameObject.AddComponent<BoxCollider>());
        return eagleMove;
    }

    [Fact]
    public void EagleHitStopsTheEagleThenRestoresTheGui()
    {
        Scene(true);
        hoMove eagleMove = HitEagle();
        Assert.True(eagleMove.GetComponent<Animation>().IsPlaying("deathGoToFallNormal"));
        Assert.False(tri.EagleCam.activeSelf);
        // At 2.5 s the eagle has stopped: its z is still 0 although its hoMove speed is 10.
        Run(2.5f);
        Assert.Equal(0, eagleMove.transform.position.z);
        Assert.True(tri.planeFire.activeSelf && tri.lvl4Cam.activeSelf);
        // Six more seconds, 8.5 s after the hit, end the cutscene: both level cameras and the
        // fourth skip button go off and the map, GUI and all three buttons return.
        Run(6);
        Assert.False(tri.lvl4Cam.activeSelf || tri.lvl4Cam2.activeSelf || game.skipBtns[3].activeSelf);
        Assert.True(game.map.activeSelf && game.Gui.activeSelf && game.btns[0].activeSelf && game.btns[1].activeSelf && game.btns[2].activeSelf);

        Engine.Reset();
        Scene(false);
        HitEagle();
        Run(2.5f);
        Assert.True(tri.planeFire.activeSelf);
        Assert.False(tri.lvl4Cam.activeSelf);
    }

    [Fact]
    public void OtherTriggersFailLandOrSwapThePlane()
    {
        Scene(true);
        Touch(tri, "build");
        // The building fire and level failure come between 0.875 s and 1 s after the touch: both
        // are off at 0.875 s and on at 1 s.
        Run(0.875f);
        Assert.False(tri.BuildingFire.activeSelf || game.isLevelFail);
        Run(0.125f);
        Assert.True(tri.BuildingFire.activeSelf && game.isLevelFail);

        // Cleared so the water touch is seen to set the failure again by itself.
        game.isLevelFail = false;
        Touch(tri, "water");
        Assert.True(game.isLevelFail);
        Touch(tri, "planeLand");
        Assert.False(tri.aeroplane.activeSelf);
        Assert.True(tri.Dummyplane.activeSelf);
        Touch(tri, "land");
        Assert.False(tri.planeCam.activeSelf);
        Assert.True(tri.PlaneLook.activeSelf);
        tri.win();
        Assert.True(game.iswin);
        tri.Ring_Off();
        Assert.False(tri.Ring2.activeSelf);
    }
}
