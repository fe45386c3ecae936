/// <summary>
/// Four saved sniper-mode levels, filled by LoadMenu and read by slot 0 to 3.
/// </summary>
public class ModeManagerR {
    public int[] sniperModeLevels = new int[4];

    public int getSniperModeLevel(int slot) {
        return sniperModeLevels[slot];
    }
}
