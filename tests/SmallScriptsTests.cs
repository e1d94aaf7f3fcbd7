/*
 * Covers several small scripts, one fact each, through their visible effects after the engine
 * advances. Near treats two vectors as equal within 0.001, since rotations and orbits give float
 * error. The motion fact sets up six scripts together and checks each object's pose after half a
 * second, then the Animator flag that flips later.
 */
using UnityEngine;
using Xunit;

public class SmallScriptsTests : Host
{
    static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 1e-3f, $"{expected} != {actual}");

    [Fact]
    public void MotionScriptsMoveTheirObjects()
    {
        TireRotate tire = new GameObject("tire").AddComponent<TireRotate>();
        carSwing swing = new GameObject("car").AddComponent<carSwing>();
        camramove orbit = new GameObject("camera").AddComponent<camramove>();
        orbit.target = new GameObject("target").transform;
        orbit.transform.position = new Vector3(10, 0, 0);
        orbit.rotationangle = 90;
        chainAttach chain = new GameObject("chain").AddComponent<chainAttach>();
        chain.Car = new GameObject("hooked car");
        chain.Point = new GameObject("point");
        chain.Point.transform.position = new Vector3(1, 2, 3);
        chain.Point.transform.rotation = Quaternion.Euler(0, 30, 0);
        translation flyer = new GameObject("flyer").AddComponent<translation>();
        // Turning 90 degrees about y points the flyer's forward along +x, where it must be 25
        // units out after half a second.
        flyer.transform.rotation = Quaternion.Euler(0, 90, 0);
        flyer.x = flyer.gameObject.AddComponent<Animator>();
        PlanneLookAt looker = new GameObject("plane").AddComponent<PlanneLookAt>();
        // The looker faces the chain point at (1, 2, 3), so its forward must be that vector
        // normalized.
        looker.targ = chain.Point.transform;
        Engine.Step(0);
        Run(0.5f);
        Near(Quaternion.Euler(50, 0, 0) * Vector3.forward, tire.transform.forward);
        Near(Quaternion.Euler(1, 0, 0) * Vector3.forward, swing.transform.forward);
        Near(new Vector3(0, 0, -10), orbit.transform.position);
        Near(chain.Point.transform.position, chain.Car.transform.position);
        Near(chain.Point.transform.forward, chain.Car.transform.forward);
        Near(new Vector3(25, 0, 0), flyer.transform.position);
        Near(new Vector3(1, 2, 3).normalized, looker.transform.forward);
        Engine.Step(0.125f);
        Near(new Vector3(-10, 0, 0), orbit.transform.position);
        // Time is 1.875 s here, counting 0.5, 0.125 and 1.25, and the flag is still false; it is
        // true at 2 s.
        Run(1.25f);
        Assert.False(flyer.x.GetBool("Multiroling"));
        Run(0.125f);
        Assert.True(flyer.x.GetBool("Multiroling"));
    }

    [Fact]
    public void ShakeStaysWithinItsRangeOrStill()
    {
        // Offsets are measured from (5, 5, 5) and must stay within 0.1 on each axis while some
        // frame moves more than 0.01.
        ShakeCamera shake = new GameObject("camera").AddComponent<ShakeCamera>();
        shake.transform.localPosition = new Vector3(5, 5, 5);
        ShakeCamera still = new GameObject("still").AddComponent<ShakeCamera>();
        // With shake speed 0 the object stays at its starting local position, the origin.
        still.positionShakeSpeed = 0;
        Engine.Step(0);
        bool moved = false;
        for (int frame = 0; frame < 100; frame++)
        {
            Engine.Step(0.125f);
            Vector3 offset = shake.transform.localPosition - new Vector3(5, 5, 5);
            Assert.True(System.Math.Abs(offset.x) <= 0.1f && System.Math.Abs(offset.y) <= 0.1f && System.Math.Abs(offset.z) <= 0.1f);
            moved |= offset.magnitude > 0.01f;
        }
        Assert.True(moved);
        Assert.Equal(0, still.transform.localPosition.magnitude);
    }

    [Fact]
    public void AmmoAddsItsPriceToThePlayer()
    {
        AmmoUsedCost cost = new GameObject("player") { tag = "Player" }.AddComponent<AmmoUsedCost>();
        new GameObject("ammo").AddComponent<ammocontroller>().ammoPrice = 5;
        new GameObject("ammo").AddComponent<ammocontroller>().ammoPrice = 7;
        Engine.Step(0);
        // The player's cost is the sum of every ammo price: 5 + 7 = 12.
        Assert.Equal(12, cost.AmmoUsedPrice);
    }

    [Fact]
    public void HeliselectorActivatesTheSavedHeli()
    {
        // With no saved helinum the first heli is shown; after saving 2, a new selector shows heli
        // 2 and not heli 0.
        heliselector selector = new GameObject("selector").AddComponent<heliselector>();
        selector.helis = Objects(3);
        Engine.Step(0);
        Assert.True(selector.helis[0].activeSelf);
        PlayerPrefs.SetInt("helinum", 2);
        selector = new GameObject("selector").AddComponent<heliselector>();
        selector.helis = Objects(3);
        Engine.Step(0);
        Assert.False(selector.helis[0].activeSelf);
        Assert.True(selector.helis[2].activeSelf);
    }

    [Fact]
    public void ReloadBuildsTheLevelAfresh()
    {
        // Level 2 is built by this factory, so reloading must destroy the level object and build a
        // new one while loadedLevel stays 2.
        Engine.Levels[2] = () => new GameObject("level").AddComponent<reload>();
        Application.LoadLevel(2);
        GameObject level = GameObject.Find("level");
        level.GetComponent<reload>().reloadScene();
        Assert.False(level);
        Assert.NotSame(level, GameObject.Find("level"));
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void SelectHighlightsEachSideForHalfASecond()
    {
        right_left_select select = Fill(new GameObject("select").AddComponent<right_left_select>());
        select.Change_right_background();
        select.Change_left_background();
        Assert.True(select.right_select.activeSelf && select.left_select.activeSelf);
        Assert.False(select.right.activeSelf || select.left.activeSelf);
        // Both sides switch to their highlight at once and switch back at 0.5 s, not yet at 0.375
        // s.
        Run(0.375f);
        Assert.True(select.right_select.activeSelf);
        Run(0.125f);
        Assert.True(select.right.activeSelf && select.left.activeSelf);
        Assert.False(select.right_select.activeSelf || select.left_select.activeSelf);
    }
}
