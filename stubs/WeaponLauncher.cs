// Stand-in for the weapon launcher asset: Shoot spawns the projectile prefab at the launcher, facing its way.
using UnityEngine;

public class WeaponLauncher : MonoBehaviour
{
    public GameObject projectile;

    public void Shoot()
    {
        Instantiate(projectile, transform.position, transform.rotation);
    }
}
