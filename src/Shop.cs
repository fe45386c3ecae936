/// <summary>
/// Charges count × price when coins cover it, equality included, and returns count; otherwise it
/// returns 0 and leaves coins untouched.
/// </summary>
public class Shop {
    public static int Buy(int count, int price) {
        if (PlayerRManager.player.coins < count * price) {
            return 0;
        }
        PlayerRManager.player.coins -= count * price;
        return count;
    }
}
