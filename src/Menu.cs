/*
 * Main menu screen. Awake publishes the instance, and showing the menu also sets MENU. Exit quits,
 * and any click the store accepts hides the menu.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
    public static Menu menuScript;
    public GameObject menuObj;

    void Awake() {
        menuScript = this;
    }

    public void ShowMenu(bool bShow) {
        if (bShow) {
            GameR.SetGameState(GameState.MENU);
        }
        menuObj.SetActive(bShow);
    }

    public void MenuBtnResponse() {
        if ("Exit".Equals(BtnClick.btnname)) {
            Application.Quit();
        } else if (Store.storeScript.StoreBtnResponse()) {
            ShowMenu(false);
        }
    }
}
