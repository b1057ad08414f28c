/// <summary>
/// Shows a "drvo" button in the top-left tenth of the screen. Each press raises a, and Update hides
/// one more of three tree objects per press, in order.
/// </summary>
[System.Serializable]
public class NewBehaviourScript61 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject drvec1;
    public UnityEngine.GameObject drvec2;
    public UnityEngine.GameObject drvec3;
    public int a;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Presses after the third change nothing more, since all three tests are already true.
        if (a > 0)
            drvec1.active = false;
        if (a > 1)
            drvec2.active = false;
        if (a > 2)
            drvec3.active = false;
    }

    public virtual void OnGUI()
    {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, (UnityEngine.Screen.width / 10), (UnityEngine.Screen.height / 10)), "drvo"))
            a++;
    }
}
