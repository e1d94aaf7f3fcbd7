// The host's part, as Unity would play it: builds the level-5 scene, brakes the train and touches its trigger.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Engine.Levels[5] = () =>
{
    mainmenu.tempLevel = 5;
    new GameObject("gameController").AddComponent<gameController>();
    GameObject player = new GameObject("player") { tag = "player" };
    player.AddComponent<CapsuleCollider>();
    PlaneStop stop = player.AddComponent<PlaneStop>();
    stop.Train = new GameObject("Train") { tag = "train" };
    stop.Train.AddComponent<BoxCollider>();
    // The mover here advances its object 30 units a second along its forward until Stop is called.
    stop.Train.AddComponent<hoMove>().speed = 30;
    stop.engineSpeedImg = new GameObject("engineSpeedImg");
    stop.engineSpeedImg.AddComponent<Image>();
    new GameObject("plandoor") { tag = "plandoor" }.AddComponent<Rigidbody>();
    // Every public GameObject field of PlaneStop still null gets a plain object named after it, as
    // a built scene would supply.
    foreach (FieldInfo field in typeof(PlaneStop).GetFields())
        if (field.FieldType == typeof(GameObject) && field.GetValue(stop) == null)
            field.SetValue(stop, new GameObject(field.Name));
};
// LoadLevel clears the scene and runs the builder above; Step(0) then runs Awake and Start, so
// gameController.ins is set before the touches below.
Application.LoadLevel(5);
Engine.Step(0);

GameObject playerObject = GameObject.FindGameObjectWithTag("player");
PlaneStop planeStop = playerObject.GetComponent<PlaneStop>();
hoMove train = planeStop.Train.GetComponent<hoMove>();
Image meter = planeStop.engineSpeedImg.GetComponent<Image>();
// The player rests on the train, then the button is pressed; the loop below shows their effect on
// speed and meter.
playerObject.SendMessage("OnCollisionStay", new Collision(planeStop.Train));
planeStop.OnPress();
Console.WriteLine($"0 s: train speed {train.speed}, meter {meter.fillAmount}");
// Frames are 0.125 s, so frame % 8 == 0 prints once per simulated second; the loop ends when the
// meter object is deactivated.
for (int frame = 1; planeStop.engineSpeedImg.activeSelf; frame++)
{
    Engine.Step(0.125f);
    if (frame % 8 == 0)
        Console.WriteLine($"{Time.time} s: train speed {train.speed}, meter {meter.fillAmount}");
}
Console.WriteLine($"{Time.time} s: train stopped at speed {train.speed}, meter {meter.fillAmount}");
// 64 further frames, 8 s of game time, pass before the final touch.
for (int frame = 0; frame < 64; frame++)
    Engine.Step(0.125f);
// The train's BoxCollider is handed over as the collider entering the player's trigger.
playerObject.SendMessage("OnTriggerEnter", planeStop.Train.GetComponent<Collider>());
Console.WriteLine($"{Time.time} s: level won: {gameController.ins.iswin}");
