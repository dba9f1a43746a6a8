/*
 * Scriptable asset holding one shared event that fires whenever a sheep is struck.
 */
using System;
using UnityEngine;

[CreateAssetMenu(fileName = "GameplayChannel", menuName = "SheepRoot/GameplayChannel")]
public class GameplayChannel : ScriptableObject
{
    public Action onSheepStruck;

    void OnEnable()
    {
        // A no-op delegate lets invokers call it before anyone subscribes.
        onSheepStruck = delegate { };
    }
}
