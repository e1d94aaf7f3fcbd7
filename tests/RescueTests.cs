/*
 * Checks that Fawadtesting catches six passengers one after another, seats each under the matching
 * Empty_pos slot with its physics switched off, and declares a win 2.5 s after the sixth. hero.i
 * counts up by one per catch, and the PlaneStop object is there for its GpsArrow, which must end
 * up hidden.
 */
using UnityEngine;
using Xunit;

public class RescueTests : Host
{
    [Fact]
    public void SixCaughtPassengersAreSeatedAndWin()
    {
        new GameObject("gameController").AddComponent<gameController>();
        PlaneStop planeStop = Fill(new GameObject("player").AddComponent<PlaneStop>());
        Fawadtesting hero = new GameObject("hero").AddComponent<Fawadtesting>();
        hero.Empty_pos = Objects(6, true);
        hero.Passengers = new GameObject[6];
        for (int i = 0; i < 6; i++)
            hero.Empty_pos[i].transform.position = new Vector3(i, 2, 0);
        Engine.Step(0);
        for (int i = 0; i < 6; i++)
        {
            GameObject passenger = Touch(hero, "Pass_1");
            new GameObject("mesh").transform.parent = passenger.transform;
            passenger.AddComponent<Rigidbody>();
            passenger.AddComponent<passengerFall>();
            // Only the first passenger also gets an explicit OnTriggerEnter message.
            if (i == 0)
                hero.gameObject.SendMessage("OnTriggerEnter", passenger.GetComponent<Collider>());
            Run(0.5f);
            Assert.Equal(i + 1, hero.i);
            Assert.Same(hero.Empty_pos[i].transform, passenger.transform.parent);
            Assert.Equal(i, passenger.transform.position.x);
            Assert.False(passenger.GetComponent<BoxCollider>().enabled || passenger.transform.GetChild(0).gameObject.activeSelf);
            Assert.False(passenger.GetComponent<Rigidbody>().useGravity || passenger.GetComponent<passengerFall>().enabled);
            Assert.True(passenger.GetComponent<Rigidbody>().isKinematic);
        }
        Assert.False(planeStop.GpsArrow.activeSelf);
        // The win waits: still false right after the sixth passenger is seated, true 2.5 s later.
        Assert.False(gameController.ins.iswin);
        Run(2.5f);
        Assert.True(gameController.ins.iswin);
    }
}
