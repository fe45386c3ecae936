/*
 * Holds the equip and buy-clips sounds and plays each through the AudioSource on the same object;
 * Awake publishes the instance as gameSoundRes.
 */
using UnityEngine;

public class GameSoundResR : MonoBehaviour {
    public static GameSoundResR gameSoundRes;
    public AudioClip equip;
    public AudioClip buyBullet;

    void Awake() {
        gameSoundRes = this;
    }

    public void PlayEquip() {
        GetComponent<AudioSource>().PlayOneShot(equip);
    }

    public void PlayBuyBullet() {
        GetComponent<AudioSource>().PlayOneShot(buyBullet);
    }
}
