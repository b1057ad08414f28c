/// <summary>
/// Shows a "What's new" screen with a description and an image for 9 seconds, then loads the
/// "setings" scene. OnGUI sizes the fonts from the screen height, so the layout scales with the
/// display.
/// </summary>
[System.Serializable]
public class NewBehaviourScript7 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin skin;
    public string tekst;
    public UnityEngine.Texture tex;

    public virtual System.Collections.IEnumerator Start()
    {
        tekst = "Land button. When you are near the ground, the button will appear and if you press it you will land and if you catch prey you will eat it and improve energy.";
        yield return new UnityEngine.WaitForSeconds(9);
        UnityEngine.Application.LoadLevel("setings");
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = skin;
        // Font sizes are written into the skin each frame; on a screen 1080 pixels high, the
        // button size is 108 and the label size is 77.
        UnityEngine.GUI.skin.button.fontSize = UnityEngine.Screen.height / 10;
        skin.label.fontSize = UnityEngine.Screen.height / 14;
        UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 8, UnityEngine.Screen.height / 3, (6 * UnityEngine.Screen.width / 8), (6 * UnityEngine.Screen.width / 8)), "What's new:");
        UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 8, UnityEngine.Screen.height / 2, (6 * UnityEngine.Screen.width / 8), (6 * UnityEngine.Screen.width / 8)), tekst);
        // The image is square, a quarter of the screen height on each side, with its left edge at
        // two thirds of the screen width.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width / 1.5f, UnityEngine.Screen.height / 4, (UnityEngine.Screen.height / 4), (UnityEngine.Screen.height / 4)), tex);
    }
}
