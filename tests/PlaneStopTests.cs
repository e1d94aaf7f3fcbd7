/*
 * Exercises PlaneStop in three level setups chosen through mainmenu.tempLevel: holding a button to
 * brake the train on level 5, the level-5 gun and win triggers, and the level-4 chain point that
 * hands control to an aeroplane. Level builds the player, train, speed meter and plane door,
 * switches the UI objects off and steps once; each fact then sends collision or trigger messages,
 * steps the engine and checks the train speed, meter fill and which objects are active. Level 3 is
 * used as the contrast case where the same input leaves everything unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using UnityStandardAssets.Vehicles.Aeroplane;
using Xunit;

public class PlaneStopTests : Host
{
    gameController game;
    PlaneStop stop;
    hoMove train;
    Image meter;
    Rigidbody door;

    void Level(int level)
    {
        // tempLevel is static, so it is set before the scene is built and each Level call
        // overwrites the previous value.
        mainmenu.tempLevel = level;
        game = new GameObject("gameController").AddComponent<gameController>();
        game.btns = Objects(3, true);
        GameObject player = new GameObject("player") { tag = "player" };
        player.AddComponent<CapsuleCollider>();
        stop = player.AddComponent<PlaneStop>();
        stop.Train = new GameObject("Train") { tag = "train" };
        train = stop.Train.AddComponent<hoMove>();
        // 30 is the speed the braking fact counts down from and the speed level 3 must keep.
        train.speed = 30;
        stop.engineSpeedImg = new GameObject("engineSpeedImg");
        meter = stop.engineSpeedImg.AddComponent<Image>();
        door = new GameObject("plandoor") { tag = "plandoor" }.AddComponent<Rigidbody>();
        Fill(stop);
        foreach (GameObject off in new[] { stop.Btn, stop.dummyFlyMan, stop.firePlan, stop.Fallpeople, stop.TiltImg, stop.PlaneArrow, stop.PlaneJoyStick, stop.Aeroplanecam, stop.engineBtn, stop.rings, stop.planeAttachPlane, stop.gun1, stop.gun2, stop.gun3, stop.gun4 })
            off.SetActive(false);
        Engine.Step(0);
    }

    [Fact]
    public void BrakingStopsTheLevel5TrainThenThePlaneBlasts()
    {
        Level(5);
        // Staying in contact with the train is what brings up the brake button and the dummy
        // flying man.
        stop.gameObject.SendMessage("OnCollisionStay", new Collision(stop.Train));
        Assert.True(stop.Btn.activeSelf && stop.dummyFlyMan.activeSelf);
        stop.OnPress();
        // Maps a train speed to the meter fill expected when that exact speed is seen; at speed
        // 17, for example, the fill must be 0.6. Speeds between keys go unchecked, but all eight
        // keys must turn up.
        Dictionary<float, float> bands = new Dictionary<float, float> { { 29, 0.9f }, { 26, 0.8f }, { 21, 0.7f }, { 17, 0.6f }, { 12, 0.5f }, { 8, 0.4f }, { 4, 0.3f }, { 2, 0.2f } };
        int seen = 0;
        for (int frame = 0; frame < 30; frame++)
        {
            Engine.Step(0.125f);
            if (bands.TryGetValue(train.speed, out float fill))
            {
                Assert.Equal(fill, meter.fillAmount);
                seen++;
            }
            // At 25, leaving the train's collision must hold the speed for a whole second, showing
            // braking needs contact; pressing again resumes it.
            if (train.speed == 25)
            {
                stop.gameObject.SendMessage("OnCollisionExit", new Collision(stop.Train));
                Run(1);
                Assert.Equal(25, train.speed);
                stop.OnPress();
            }
            // At 10, releasing the button likewise holds the speed until the next press.
            if (train.speed == 10)
            {
                stop.OnRelease();
                Run(1);
                Assert.Equal(10, train.speed);
                stop.OnPress();
            }
        }
        Assert.Equal(8, seen);
        Assert.Equal(0, train.speed);
        // One step after reaching 0 plus two seconds hide the braking UI and reshape the player
        // capsule to radius 0.28, height 1.74 and centre y 0.82.
        Engine.Step(0.125f);
        Run(2);
        Assert.False(stop.engineSpeedImg.activeSelf || stop.trainFront.activeSelf || stop.Btn.activeSelf || stop.dummyFlyMan.activeSelf);
        CapsuleCollider capsule = stop.GetComponent<CapsuleCollider>();
        Assert.Equal((0.28f, 1.74f, 0.82f), (capsule.radius, capsule.height, capsule.center.y));
        Assert.True(stop.firePlan.activeSelf);
        // Three seconds on, the door moves at z velocity 1 and the blast camera is on; two more
        // seconds switch it off and show the falling people.
        Run(3);
        Assert.Equal(1, door.velocity.z);
        Assert.True(stop.blastCam.activeSelf);
        Run(2);
        Assert.False(stop.blastCam.activeSelf);
        Assert.True(stop.Fallpeople.activeSelf);
        Assert.Equal(1, door.velocity.z);
        // Giving the train speed 5 again must not move it, so the train stays put after the blast.
        float trainZ = train.transform.position.z;
        train.speed = 5;
        Run(1);
        Assert.Equal(trainZ, train.transform.position.z);
    }

    [Fact]
    public void Level5TriggersWinAndShowGuns()
    {
        Level(5);
        Touch(stop, "gunActive");
        Assert.True(stop.gun1.activeSelf && stop.gun2.activeSelf && stop.gun3.activeSelf && stop.gun4.activeSelf);
        Touch(stop, "gunActive", "OnTriggerExit");
        Assert.False(stop.GpsArrow.activeSelf);
        Touch(stop, "train");
        Assert.True(game.iswin);
        // Cleared so winn is seen to set the win flag by itself.
        game.iswin = false;
        stop.winn();
        Assert.True(game.iswin);
        stop.plople_cam();
        Assert.False(stop.PeopleCam.activeSelf);

        Engine.Reset();
        Level(3);
        // On level 3 a press does not brake, and the speed stays 30 after a second.
        stop.OnPress();
        Run(1);
        Assert.Equal(30, train.speed);
    }

    [Fact]
    public void ChainPointTakesOverThePlaneInLevel4Only()
    {
        Level(4);
        GameObject plane = new GameObject("plane") { tag = "chainPoint" };
        hoMove path = plane.AddComponent<hoMove>();
        path.speed = 10;
        plane.AddComponent<Rigidbody>().useGravity = false;
        // Every flight component starts disabled so the trigger is seen to enable each one.
        Behaviour[] flight = { plane.AddComponent<AeroplaneController>(), plane.AddComponent<AeroplaneControlSurfaceAnimator>(), plane.AddComponent<AeroplaneAudio>(), plane.AddComponent<AeroplanePropellerAnimator>(), plane.AddComponent<ObjectResetter>(), plane.AddComponent<AeroplaneUserControl4Axis>(), plane.AddComponent<Animator>(), plane.AddComponent<LandingGear>() };
        foreach (Behaviour part in flight)
            part.enabled = false;
        stop.gameObject.SendMessage("OnTriggerEnter", plane.AddComponent<BoxCollider>());
        // Entering the chain point pauses the game at time scale 0 until No_tilt restores 1.
        Assert.Equal(0, Time.timeScale);
        Assert.True(plane.GetComponent<Rigidbody>().useGravity);
        foreach (Behaviour part in flight)
            Assert.True(part.enabled);
        foreach (GameObject on in new[] { stop.TiltImg, stop.PlaneArrow, stop.PlaneJoyStick, stop.Aeroplanecam, stop.engineBtn, stop.rings, stop.planeAttachPlane })
            Assert.True(on.activeSelf);
        foreach (GameObject off in new[] { stop.playerjoyStick, game.btns[0], game.btns[1], stop.playerCam, stop.player, stop.trackpad })
            Assert.False(off.activeSelf);
        stop.No_tilt();
        Assert.False(stop.TiltImg.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Run(1);
        // Over a second the plane's z stays 0 although its hoMove speed is 10.
        Assert.Equal(0, plane.transform.position.z);

        Engine.Reset();
        Level(3);
        // On level 3 the same tag leaves the time scale at 1 and the tilt image off.
        Touch(stop, "chainPoint");
        Assert.Equal(1, Time.timeScale);
        Assert.False(stop.TiltImg.activeSelf);
    }
}
