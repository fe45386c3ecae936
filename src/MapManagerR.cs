/*
 * Holds the chosen map index, starting at 1, and the map objects passed to SetMapsPref.
 */
using UnityEngine;

public class MapManagerR {
    public int curMapIndex = 1;
    public GameObject[] mapsPref;

    public void SetCurMapIndex(int index) {
        curMapIndex = index;
    }

    public void SetMapsPref(GameObject[] prefs) {
        mapsPref = prefs;
    }
}
