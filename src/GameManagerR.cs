/// <summary>
/// Holds the saved ydcount and starts play by switching the shared state to GAME.
/// </summary>
public class GameManagerR {
    public int ydcount;

    public void StartGame() {
        GameR.SetGameState(GameState.GAME);
    }
}
