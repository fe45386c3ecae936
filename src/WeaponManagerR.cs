/*
 * Holds the four weapons' stats and prices, one equipped flag per slot, and the weapon objects
 * handed in. Slots 0 to 3 are Sniper, Shotgun, Pistol and Rifle. The last two start active with no
 * price, while the first two start locked at 3000 and 1500. Equipped flags start false and are
 * only ever set, never cleared.
 */
using UnityEngine;

public class WeaponManagerR {
    public WeaponR[] weapons = {
        new WeaponR { name = "Sniper", spriteName = "sniper", attackPower = 90, FRATES = 1, RELOAD = 3, clips = 2, bulletsPerClip = 5, price = 3000, clipPrice = 40 },
        new WeaponR { name = "Shotgun", spriteName = "shotgun", attackPower = 60, FRATES = 2, RELOAD = 2.5f, clips = 2, bulletsPerClip = 8, price = 1500, clipPrice = 20 },
        new WeaponR { name = "Pistol", spriteName = "pistol", attackPower = 20, FRATES = 4, RELOAD = 1, clips = 5, bulletsPerClip = 12, clipPrice = 5, active = true },
        new WeaponR { name = "Rifle", spriteName = "rifle", attackPower = 35, FRATES = 10, RELOAD = 2, clips = 3, bulletsPerClip = 30, clipPrice = 10, active = true }
    };
    public GameObject[] weaponsPref;
    /// <summary>
    /// Sized to the four weapons; an index outside 0 to 3 throws.
    /// </summary>
    private bool[] equiped = new bool[4];

    public WeaponR GetWeapon(int i) {
        return weapons[i];
    }

    public void EquipeGun(int i) {
        equiped[i] = true;
    }

    public bool CheckCurGunEquiped(int i) {
        return equiped[i];
    }

    public void SetWeaponsPref(GameObject[] prefs) {
        weaponsPref = prefs;
    }
}
