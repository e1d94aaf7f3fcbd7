using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlaneStopTests : Host
{
    PlaneStop stop;
    hoMove train;
    Image meter;

    void Level(int level)
    {
        mainmenu.tempLevel = level;
        new GameObject("gameController").AddComponent<gameController>();
        GameObject player = new GameObject("player") { tag = "player" };
        player.AddComponent<CapsuleCollider>();
        stop = player.AddComponent<PlaneStop>();
        stop.Train = new GameObject("Train") { tag = "train" };
        train = stop.Train.AddComponent<hoMove>();
        train.speed = 30;
        stop.engineSpeedImg = new GameObject("engineSpeedImg");
        meter = stop.engineSpeedImg.AddComponent<Image>();
        new GameObject("plandoor") { tag = "plandoor" }.AddComponent<Rigidbody>();
        Fill(stop);
        Engine.Step(0);
    }

    [Fact]
    public void BrakingStopsTheLevel5Train()
    {
        Level(5);
        stop.gameObject.SendMessage("OnCollisionStay", new Collision(stop.Train));
        stop.OnPress();
        Run(1);
        Assert.Equal(22, train.speed);
        Assert.Equal(0.8f, meter.fillAmount);
        Run(3);
        Assert.Equal(0, train.speed);
        Assert.False(stop.engineSpeedImg.activeSelf);
    }
}
