/// <summary>
/// Selected level number; -1 means none chosen, and LevelS sets it from a Level button's name.
/// </summary>
public class GangsterManagerS {
    public static int curSelectLevel = -1;
}
