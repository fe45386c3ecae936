/// <summary>
/// Screen or play state kept in GameR.gameState; BtnClick routes clicks by it and ignores them in
/// GAME.
/// </summary>
public enum GameState {
    MENU,
    MAP,
    WEAPON,
    SHOP,
    DEFENSE,
    SET,
    LEVEL,
    GAME
}
