/*
 * Shows and hides the level-selection panel, remembering the state it was opened from so that
 * closing returns there. In LEVEL, Back closes the panel, and a name such as Level4 stores 4 as
 * the selected level. Any other button goes to the store's handler.
 */
using UnityEngine;

public class LevelS : MonoBehaviour {
    public static LevelS levelScript;
    public GameObject levelObj;
    private GameState lastState;

    void Awake() {
        levelScript = this;
    }

    public void ShowLevelS(bool bShow) {
        if (bShow) {
            lastState = GameR.gameState;
            GameR.SetGameState(GameState.LEVEL);
        } else {
            GameR.SetGameState(lastState);
        }
        levelObj.SetActive(bShow);
    }

    public void LevelBtnResponse() {
        if ("Back".Equals(BtnClick.btnname)) {
            ShowLevelS(false);
        } else if (BtnClick.btnname.StartsWith("Level")) {
            GangsterManagerS.curSelectLevel = int.Parse(BtnClick.btnname.Replace("Level", ""));
        } else {
            Store.storeScript.StoreBtnResponse();
        }
    }
}
