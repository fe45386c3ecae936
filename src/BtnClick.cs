/*
 * Routes a button press to the handler for the current screen. The clicked object's name goes into
 * the static btnname, which the handlers read, and the game state then picks the menu, level
 * selection or store handler.
 */
using UnityEngine;

public class BtnClick : MonoBehaviour {
    public static string btnname;

    void OnClick() {
        btnname = gameObject.name;
        GameState state = GameR.gameState;
        if (state == GameState.MENU) {
            Menu.menuScript.MenuBtnResponse();
        } else if (state == GameState.LEVEL) {
            LevelS.levelScript.LevelBtnResponse();
        } else if (state != GameState.GAME && !Store.storeScript.StoreBtnResponse()) {
            switch (state) {
                case GameState.MAP:
                    Store.storeScript.MapBtnResponse();
                    break;

                case GameState.WEAPON:
                    Store.storeScript.WeaponBtnResponse();
                    break;

                case GameState.SHOP:
                    Store.storeScript.ShopBtnResponse();
                    break;

                case GameState.DEFENSE:
                    Store.storeScript.DefenseBtnResponse();
                    break;

                case GameState.SET:
                    Store.storeScript.SetBtnResponse();
                    break;
            }
        }
    }
}
