/// <summary>
/// One weapon's display names, combat numbers, clip stock, unlock price and clip price, with active
/// marking it unlocked; the setters and the getter read and write the fields directly.
/// </summary>
public class WeaponR {
    public string name;
    public string spriteName;
    public int attackPower;
    public float FRATES;
    public float RELOAD;
    public int clips;
    public int bulletsPerClip;
    public int price;
    public int clipPrice;
    public bool active;

    public void setActive(bool value, bool save) {
        active = value;
    }

    public void setClips(int value, bool save) {
        clips = value;
    }

    public int getClipPrice() {
        return clipPrice;
    }
}
