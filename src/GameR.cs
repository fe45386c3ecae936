/*
 * Static hub for shared state: one instance of each manager, the current GameState starting at
 * MENU, the last async load, and two control settings that default to 1. gameSoundRes forwards to
 * the instance set in GameSoundResR's Awake, so it is null until such an object exists.
 */
using UnityEngine;

public class GameR {
    public static GameManagerR gameManager = new GameManagerR();
    public static WeaponManagerR weaponManager = new WeaponManagerR();
    public static MapManagerR mapManager = new MapManagerR();
    public static PropManagerR propManager = new PropManagerR();
    public static ModeManagerR modeManager = new ModeManagerR();

    public static GameState gameState = GameState.MENU;
    public static AsyncOperation async;
    public static float sensitivityValue = 1.0f;
    public static float smoothSpeed = 1.0f;

    public static GameSoundResR gameSoundRes {
        get { return GameSoundResR.gameSoundRes; }
    }

    /// <summary>
    /// A plain assignment, so any state may follow any other.
    /// </summary>
    public static void SetGameState(GameState state) {
        gameState = state;
    }
}
