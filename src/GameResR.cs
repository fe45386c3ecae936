/*
 * Holds the map scene's objects, one per weapon plus the maps and the decoy, as LoadMap fills
 * them.
 */
using UnityEngine;

public class GameResR : MonoBehaviour {
    public GameObject[] weapons;
    public GameObject[] maps;
    public GameObject decoy;
}
