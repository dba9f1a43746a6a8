using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An asset holding a target value and the sheep configs for one puzzle.
/// </summary>
[CreateAssetMenu(fileName = "PuzzleData", menuName = "SheepRoot/PuzzleData")]
public class PuzzleData : ScriptableObject
{
    public int finalValue;
    public List<SheepConfig> _sheepConfigs = new List<SheepConfig>();//퍼즐 인스턴스 생성시 이 정보로 생성
}
