/// <summary>
/// Player-facing text; the tests expect cantBuyBullet when clips are bought for a locked weapon.
/// </summary>
public class GameStringR {
    public static string cantBuyBullet = "Unlock this weapon before buying clips.";
}
