/*
 * Empty behaviour with no members, so frames and messages find nothing to call on it.
 */
using UnityEngine;

public class GameSoundResPlayR : MonoBehaviour {
}
