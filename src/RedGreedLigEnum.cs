using UnityEngine;

/// <summary>
/// 红绿灯
/// </summary>
public enum RedGreedLigEnum {
    /// <summary>
    /// First member, so default(RedGreedLigEnum) is Greed.
    /// </summary>
    Greed,
    Red
}
