/*
 * Designer asset describing a stage: inspector-only notes and difficulty, plus the target value
 * and the sheep starting values.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "StageData", menuName = "SheepRoot/StageData")]
public class StageData : ScriptableObject
{
    [Header("Notes")] [SerializeField] [TextArea(3, 10)]
    string description;

    [SerializeField] int difficulty;

    [Header("Game Design")] public int targetValue;

    public int[] sheepStartValue;
}
