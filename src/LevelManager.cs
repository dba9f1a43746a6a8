/*
 * Forwards each sheep-struck event from the gameplay channel to SheepGenerator.CheckTotalValue. It
 * subscribes in Start and unsubscribes in OnDestroy, so the channel asset never keeps a handler
 * for a destroyed object.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    [SerializeField] private GameplayChannel _gameplayChannel;
    [SerializeField] private SheepGenerator _sheepGenerator;

    private void Start()
    {
        if(_gameplayChannel != null)
        {
            _gameplayChannel.onSheepStruck += CallbackOnSheepStruck;
        }
    }

    private void OnDestroy()
    {
        if(_gameplayChannel != null)
        {
            _gameplayChannel.onSheepStruck -= CallbackOnSheepStruck;
        }
    }

    public void CallbackOnSheepStruck()
    {
        _sheepGenerator.CheckTotalValue();
    }
}
