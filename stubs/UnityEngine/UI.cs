// Stand-in for Unity's UI: buttons whose clicks the host delivers, and texts.
using System;

namespace UnityEngine.UI;

public class Button : Component
{
    public ButtonClickedEvent onClick = new ButtonClickedEvent();

    public class ButtonClickedEvent
    {
        private Action listeners;

        public void AddListener(Action call) => listeners += call;

        internal void Invoke() => listeners?.Invoke();
    }
}

public class Text : Component
{
    public string text = "";
}
