/*
 * A shared asset whose delegate carries the game-clear signal between any objects that reference
 * it.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "ApplicationChannel", menuName = "SheepRoot/ApplicationChannel")]
public class ApplicationChannel : ScriptableObject
{
    public System.Action onClearedGame;

    private void OnEnable()
    {
        // Resetting on enable drops old subscribers and keeps Invoke off null.
        onClearedGame = () => { };
    }

    [ContextMenu("Cleared Game")]
    public void ClearGame()
    {
        onClearedGame.Invoke();
    }
}
