using UnityEngine;

/// <summary>
/// 红绿灯
/// </summary>
public enum RedGreedLigEnum {
    Greed,
    Red
}
