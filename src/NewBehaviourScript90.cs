/*
 * Eases the local z rotation toward -x·50+90, where ugao sets x; for example, x = 1 gives 40
 * degrees and x = -1 gives 140.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript90 : MonoBehaviour
{

    public float x;

    public void Start()
    {

    }

    public void Update()
    {
        Vector3 temp1 = transform.localEulerAngles;
        temp1.z = Mathf.Lerp(transform.localEulerAngles.z, -x * 50 + 90, 2 * Time.deltaTime);
        transform.localEulerAngles = temp1;
    }

    public void ugao(float ka)
    {
        x = ka;
    }

}
