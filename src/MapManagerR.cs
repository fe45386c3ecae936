using UnityEngine;

public class MapManagerR {
    public int curMapIndex = 1;
    public GameObject[] mapsPref;

    public void SetCurMapIndex(int index) {
        curMapIndex = index;
    }

    public void setMapsRref(GameObject[] prefs) {
        mapsPref = prefs;
    }
}
