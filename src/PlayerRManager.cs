/// <summary>
/// Single shared player record of blood, coins and defense level, each starting at zero.
/// </summary>
public class PlayerRManager {
    public static PlayerRManager player = new PlayerRManager();
    public int blood;
    public int coins;
    public int deflevel;

    public void setDefLevel(int level) {
        deflevel = level;
    }
}
