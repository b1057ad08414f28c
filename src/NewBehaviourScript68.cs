/// <summary>
/// Draws a demo scroll view with the given skin: a 100×100 window at (100, 300) over 90×200 content
/// that holds four corner buttons, whose clicks are ignored.
/// </summary>
[System.Serializable]
public class NewBehaviourScript68 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Vector2 scrollPosition;
    public UnityEngine.GUISkin skin;
    public NewBehaviourScript68() => scrollPosition = UnityEngine.Vector2.zero;
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = skin;
        // This writes into the skin asset itself each frame, fixing the vertical scrollbar height
        // at 50 for everything that uses the skin.
        skin.verticalScrollbar.fixedHeight = 50;
        // The returned position must be stored back, or the view would return to the top every
        // frame.
        scrollPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(100, 300, 100, 100), scrollPosition, new UnityEngine.Rect(0, 0, 90, 200));
        UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, 100, 20), "Top-left");
        UnityEngine.GUI.Button(new UnityEngine.Rect(120, 0, 100, 20), "Top-right");
        UnityEngine.GUI.Button(new UnityEngine.Rect(0, 180, 100, 20), "Bottom-left");
        UnityEngine.GUI.Button(new UnityEngine.Rect(120, 180, 100, 20), "Bottom-right");
        UnityEngine.GUI.EndScrollView();
    }
}
