/*
 * Console host for the game scripts. It builds the menu from save values passed as integer
 * arguments and runs one frame. It then treats each input line as a command and, after each one,
 * prints the state and the tree of active objects. Reading stops at end of input or once
 * Application.quitting has fired.
 */
using System;
using UnityEngine;

public static class Program {
    static void Print(Transform t, string indent) {
        // An inactive object hides its whole subtree from the printout.
        if (!t.gameObject.activeSelf) {
            return;
        }
        UILabel label = t.GetComponent<UILabel>();
        Console.WriteLine(indent + t.gameObject.name + (label != null ? ": " + label.text : ""));
        foreach (Transform child in t) {
            Print(child, indent + "  ");
        }
    }

    public static void Main(string[] args) {
        bool quit = false;
        Application.quitting += () => quit = true;
        Scene.LoadMenu(Array.ConvertAll(args, int.Parse));
        MonoBehaviour.Frame();
        string line;
        while (!quit && (line = Console.ReadLine()) != null) {
            Scene.Command(line.Trim());
            // A level name other than menu means a command started a load; the GAME check keeps
            // the map from being rebuilt once play is running.
            if (Application.loadedLevelName != "menu" && GameR.gameState != GameState.GAME) {
                Scene.LoadMap();
                MonoBehaviour.Frame();
                Console.WriteLine("Scene " + Application.loadedLevelName + ", level " + GangsterManagerS.curSelectLevel + ", blood " + PlayerRManager.player.blood);
                for (int i = 0; i < GameR.weaponManager.weapons.Length; i++) {
                    if (GameR.weaponManager.CheckCurGunEquiped(i)) {
                        Console.WriteLine("Equipped: " + GameR.weaponManager.GetWeapon(i).name);
                    }
                }
            }
            Console.WriteLine("State " + GameR.gameState);
            foreach (GameObject go in GameObject.scene) {
                if (go.transform.parent == null) {
                    Print(go.transform, "");
                }
            }
        }
    }
}
