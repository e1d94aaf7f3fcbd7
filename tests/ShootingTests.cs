/*
 * Tests Shooting's particle hits: each hit on an EnemyJet drains the health Image in the jet's
 * child, a drained jet is destroyed and counted with a blood effect and a destroy sound, and a
 * second kill counts only after half a second. Jet builds a target with such a health bar, and
 * HitUntilGone keeps hitting one step apart until the jet is gone or ten hits pass.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShootingTests : Host
{
    Shooting gun;

    GameObject Jet(string tag = "EnemyJet", float health = 1)
    {
        GameObject jet = new GameObject("jet") { tag = tag };
        jet.transform.position = new Vector3(5, 0, 0);
        GameObject healthBar = new GameObject("health");
        healthBar.transform.parent = jet.transform;
        healthBar.AddComponent<Image>().fillAmount = health;
        return jet;
    }

    void HitUntilGone(GameObject jet)
    {
        // A destroyed GameObject tests false, which ends the loop early; ten hits is the cap.
        for (int hit = 0; hit < 10 && jet; hit++)
        {
            Engine.Step(0.125f);
            gun.gameObject.SendMessage("OnParticleCollision", jet);
        }
    }

    [Fact]
    public void ParticlesDrainAndDestroyJetsCountingKillsHalfASecondApart()
    {
        gun = new GameObject("gun").AddComponent<Shooting>();
        gun.transform.position = new Vector3(0, 0, 7);
        gun.bloodParticle = new GameObject("blood");
        gun.au = gun.gameObject.AddComponent<AudioSource>();
        gun.heliDestroySound = new AudioClip();
        Engine.Step(0);
        // particle spawns a blood clone at the gun's position, z 7 here; it is destroyed so the
        // later Find sees only the kill's blood.
        gun.particle();
        GameObject blood = GameObject.Find("blood(Clone)");
        Assert.Equal(7, blood.transform.position.z);
        Object.Destroy(blood);

        GameObject tree = Jet("tree");
        GameObject jet = Jet();
        Engine.Step(0.125f);
        // The tree tag is not a jet, so its fill stays 1.
        gun.gameObject.SendMessage("OnParticleCollision", tree);
        gun.gameObject.SendMessage("OnParticleCollision", jet);
        Assert.Equal(1, tree.GetComponentInChildren<Image>().fillAmount);
        // One hit drains 1.5 per second over the 0.125 s step: 1 - 0.1875 = 0.8125.
        Assert.Equal(1 - 1.5f * 0.125f, jet.GetComponentInChildren<Image>().fillAmount, 4);
        HitUntilGone(jet);
        Assert.False(jet);
        Assert.Equal(1, gun.count);
        Assert.Equal(5, GameObject.Find("blood(Clone)").transform.position.x);
        Assert.Equal(gun.heliDestroySound, Assert.Single(gun.au.played));

        // A second kill straight after the first leaves the count at 1; after 0.5 s the next kill
        // makes it 2.
        HitUntilGone(Jet("EnemyJet", 0.1f));
        Assert.Equal(1, gun.count);
        Run(0.5f);
        HitUntilGone(Jet("EnemyJet", 0.1f));
        Assert.Equal(2, gun.count);
    }
}
