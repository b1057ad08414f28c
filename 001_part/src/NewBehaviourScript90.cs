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
        float pro1 = Mathf.Lerp(transform.localEulerAngles.z, -x * 50 + 90, 2 * Time.deltaTime);
        Vector3 temp1 = transform.localEulerAngles;
        temp1.z = pro1;
        transform.localEulerAngles = temp1;
    }

    public void ugao(float ka)
    {
        x = ka;
    }

}
