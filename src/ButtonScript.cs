/*
 * Stores an inspector-chosen button kind, Title or Exit, and branches on it in OnButton.
 */
using UnityEngine;

public class ButtonScript : MonoBehaviour
{
    [SerializeField] private buttonName button;

    enum buttonName
    {
        Title,
        Exit
    }

    void OnButton()
    {
        switch (button)
        {
            case buttonName.Title:

                break;
        }
    }
}
