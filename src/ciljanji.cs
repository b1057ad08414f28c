/*
 * While c is 1, flies toward the "cilji" object: it eases its height toward vis, turns to face the
 * target and moves forward at brz units per second.
 */
using UnityEngine;

[System.Serializable]
public class ciljanji : MonoBehaviour {

public float brz = 2000;
  
public Texture2D kart;
	public Transform vrac;
public int sca = 5;
public int vis = 5000;
public int c;

    void Start(){
    }

    void Update() {

        GameObject ofi = GameObject.FindGameObjectWithTag("cilji");
        float b = Input.acceleration.x;

        if (c == 1)
        {
            Vector3 pa = transform.position;
            // At 60 fps, t is 0.005, so each frame closes half a percent of the height gap.
            pa.y = Mathf.Lerp(transform.position.y, vis, 0.3f * Time.deltaTime);
            transform.position = pa;

            transform.LookAt(ofi.transform);
            transform.Translate(0, 0, brz * Time.deltaTime);

            // Tilting the device past 0.5 either way on x destroys the target and leaves chase
            // mode.
            if (b < -0.5f || (b > 0.5f))
            {
                Destroy(ofi);
                c = 0;
            }

        }
        float er1 = kart.GetPixel((int)(transform.position.x / (kart.width * sca) + kart.width / 2), (int)(transform.position.z / (kart.height * sca) + kart.height / 2)).a;
        er1 = 1 - er1;
    }
}
