/// <summary>
/// Upgrade cost grows linearly: level 1 costs 200 coins and level 3 costs 600.
/// </summary>
public class NumericalZombieModeManager {
    public static int needCoinsUpgrade(int level) {
        return 200 * level;
    }
}
