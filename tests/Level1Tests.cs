/*
 * Exercises the car-trigger scene: each test builds it with Scene, then drives time with Run and
 * reads which objects are active. The cutscene test traces when each camera, the civilian, the
 * skid animation and the GUI buttons switch, then rebuilds the scene without the cutscene. The hit
 * test sends trigger messages for a hitPoint body and checks that the main view and a two-step
 * hint appear once. The last test checks camera easing toward its points.
 */
using UnityEngine;
using Xunit;

public class Level1Tests : Host
{
    gameController game;
    CarTrigger car;

    /// <summary>
    /// Fill gives every remaining GameObject field a plain object, Civilian and MainCam start
    /// hidden, skid gets an Animator to read, and Step(0) runs Awake and Start before any test
    /// step.
    /// </summary>
    void Scene(bool cutscene1)
    {
        game = new GameObject("gameController").AddComponent<gameController>();
        game.cutscene1 = cutscene1;
        game.skipBtns = Objects(1, true);
        game.Tutorial = Objects(2);
        // Present only by name; the test keeps no reference to it.
        new GameObject("RuntimePath (1)");
        car = Fill(new GameObject("car").AddComponent<CarTrigger>());
        car.cam = Objects(3);
        car.guiBtns = Objects(3);
        car.Civilian.SetActive(false);
        car.MainCam.SetActive(false);
        car.skid.AddComponent<Animator>();
        Engine.Step(0);
    }

    [Fact]
    public void CutsceneSwitchesCamerasAtTheirTimes()
    {
        Scene(true);
        Assert.True(car.particles.activeSelf);
        Assert.False(car.GUi.activeSelf || car.Map.activeSelf);
        Assert.True(car.cam[0].activeSelf);
        // Run steps in 0.125 s frames, so the checks fall at 5, 11, 11.625, 11.75 and 18 s: camera
        // 0 gives way to camera 1 at 5 s, Civilian and camera 2 appear by 11 s, and the skid flag
        // turns on between 11.625 and 11.75 s.
        Run(5);
        Assert.False(car.cam[0].activeSelf);
        Assert.True(car.cam[1].activeSelf);
        Run(6);
        Assert.False(car.cam[1].activeSelf);
        Assert.True(car.Civilian.activeSelf && car.cam[2].activeSelf);
        Run(0.625f);
        Assert.False(car.skid.GetComponent<Animator>().GetBool("isSkid"));
        Run(0.125f);
        Assert.True(car.skid.GetComponent<Animator>().GetBool("isSkid"));
        Run(6.25f);
        Assert.False(car.cam[2].activeSelf || game.skipBtns[0].activeSelf);
        Assert.True(car.guiBtns[0].activeSelf && car.guiBtns[1].activeSelf && car.guiBtns[2].activeSelf);

        // Reset clears the scene and time so the second Scene starts fresh; without the cutscene,
        // no camera or GUI button turns on within 20 s.
        Engine.Reset();
        Scene(false);
        Run(20);
        Assert.False(car.cam[0].activeSelf || car.cam[1].activeSelf || car.guiBtns[0].activeSelf);
    }

    [Fact]
    public void HitShowsTheMainCameraAndTheHintOnce()
    {
        Scene(true);
        // Enters the trigger as a hitPoint-tagged body; the asserts show it turned kinematic, its
        // Animator enabled and the container hidden.
        GameObject hit = new GameObject("hit") { tag = "hitPoint" };
        hit.AddComponent<Rigidbody>();
        hit.AddComponent<Animator>().enabled = false;
        car.gameObject.SendMessage("OnTriggerEnter", hit.AddComponent<BoxCollider>());
        Assert.True(hit.GetComponent<Rigidbody>().isKinematic && hit.GetComponent<Animator>().enabled);
        Assert.False(car.Container.activeSelf);
        Run(3);
        Assert.False(car.cam[0].activeSelf || car.cam[1].activeSelf);
        Assert.True(car.MainCam.activeSelf && car.GUi.activeSelf && car.Map.activeSelf && game.Tutorial[0].activeSelf);
        Run(2);
        Assert.False(game.Tutorial[0].activeSelf);
        Assert.True(game.Tutorial[1].activeSelf);

        // A second hit with the hint closed shows neither tutorial again within 5 s, so the hint
        // appears only once.
        game.Tutorial[1].SetActive(false);
        car.gameObject.SendMessage("OnTriggerEnter", hit.GetComponent<Collider>());
        Run(5);
        Assert.False(game.Tutorial[0].activeSelf || game.Tutorial[1].activeSelf);

        carSwing.isswing = true;
        car.swing();
        Assert.False(carSwing.isswing);
    }

    [Fact]
    public void LerpNextEasesTheCameraThroughItsPoints()
    {
        Scene(true);
        lerp_cam_main camera = new GameObject("camera").AddComponent<lerp_cam_main>();
        camera.points = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            camera.points[i] = new GameObject("point").transform;
            camera.points[i].position = new Vector3(10 * i, 0, 0);
        }
        camera.speed = 4;
        Engine.Step(0);
        // Each frame's Lerp factor is 0.125 * 4 = 0.5, halving the gap to the current point, so
        // the 31 frames of 3.875 s leave about 10 * 0.5^31, far inside the two-decimal check.
        car.LerpNEXT();
        Run(3.875f);
        Assert.Equal(10, camera.transform.position.x, 2);
        // Point 2 is expected three seconds later with no further call from the test.
        Run(3);
        Assert.Equal(20, camera.transform.position.x, 2);
    }
}
