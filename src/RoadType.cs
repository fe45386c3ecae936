using UnityEngine;

/// <summary>
/// 道路类型
/// </summary>
public enum RoadType
{
    /// <summary>
    /// 竖路
    /// </summary>
    V,

    /// <summary>
    /// 横路
    /// </summary>
    H
}
