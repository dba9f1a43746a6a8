/*
 * Adds a scheduled class toggle, which lets UI Toolkit transitions animate from the element's
 * previous style.
 */
using UnityEngine;
using UnityEngine.UIElements;

namespace QuadaNex.UIToolkit
{
    public static class UIHelpers
    {
        public static void DelayAddToClassList(VisualElement ui, string classToAdd = "animate", int delay = 100)
        {
            // This toggles rather than adds, so a second call removes the class again.
            ui.schedule.Execute(() => { ui.ToggleInClassList(classToAdd); }).StartingIn(delay);
        }
    }
}
