/*
 * Damages "EnemyJet" objects hit by particles by draining the first UI Image on the jet or its
 * children. When the fill is empty it spawns bloodParticle, plays the destroy sound and destroys
 * the jet. hits counts a kill, and isCheck blocks further counts until NoHit clears it half a
 * second later.
 */
using UnityEngine;

public class Shooting : MonoBehaviour
{
    public GameObject bloodParticle;
    public AudioSource au;
    public AudioClip heliDestroySound;
    public float speed;
    public int count;
    public bool isCheck;
    // Use this for initialization
    void Start()
    {
        isCheck = false;
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnParticleCollision(GameObject other)
    {
        if (other.gameObject.tag== "EnemyJet")
        {
			// Example: at 0.02 s per frame each callback removes 0.03, so a full bar of 1 empties
			// after 34 particle collisions.
			other.gameObject.GetComponentInChildren<UnityEngine.UI.Image>().fillAmount -=1.5f*Time.deltaTime;
			if (other.gameObject.GetComponentInChildren<UnityEngine.UI.Image>().fillAmount <= 0)
			{
                print("we Got the heliii");
                hits();
               Instantiate(bloodParticle, other.transform.position, Quaternion.identity);
				au.PlayOneShot(heliDestroySound,0.5f);
				Destroy(other.gameObject);
			}

		}
    }

    public void particle()
    {
        Instantiate(bloodParticle, transform.position, Quaternion.identity);
    }

    public void hits()
    {
        if (!isCheck)
        {
            isCheck = true;
            count++;
            print(count + " counting ");
        }

        Invoke("NoHit", 0.5f);
    }

    public void NoHit()
    {
        isCheck = false;
    }

}
