/*
 * Shows a given string on a TextMeshPro label.
 */
using TMPro;
using UnityEngine;

public class Board : MonoBehaviour
{
    [SerializeField] private TextMeshPro _boardLabel;

    public void ChangeText(string text)
    {
        _boardLabel.text = text;
    }
}
