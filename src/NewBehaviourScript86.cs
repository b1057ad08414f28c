/*
 * Spawns the lovi prefab at this object's position while the object slowly turns; Start chooses
 * the prefab from the saved int regija. Update spawns only when fewer than broj Enemy-tagged
 * objects exist, the avion-tagged object is within udalj, the nearest enemy is more than 400 units
 * away and the spawn count allows it. Each spawn sets a to 1, and the coroutine re clears it vre
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript86 : MonoBehaviour
{

    public Transform lovi;
    public Transform lovibesp;
    public Transform lovirate;
    public Transform loviplac;

    public int broj = 10; public int sbroj = 5; public Transform oro;
    public float udalj = 3100;
    public int a;
    private int b;
    public int vre = 12;
    public float timepocetak;
    private int bbr;
    public float distanc;
    public GameObject closest;
    public int vred = 8;

    public void Start()
    {
        oro = GameObject.FindGameObjectWithTag("avion").transform;
        // A regija of 0 or less keeps the lovi assigned in the inspector.
        if (PlayerPrefs.GetInt("regija") == 1) lovi = lovibesp;
        if (PlayerPrefs.GetInt("regija") == 2) lovi = lovirate;
        if (PlayerPrefs.GetInt("regija") > 2) lovi = loviplac;
    }

    public void Update()
    {
        if (a == 1) return;
        if (!lovi) return;
        if (timepocetak > Time.timeSinceLevelLoad) return;
        transform.Rotate(0, 20 * Time.deltaTime, 0);
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        if (enemies.Length >= broj) return;

        // With no enemies, distanc stays Infinity, so the 400-unit check below passes.
        float minDist = distanc = Mathf.Infinity;

        foreach (GameObject go in enemies)
        {
            Vector3 diff = go.transform.position - transform.position;
            float curDist = diff.magnitude;
            if (curDist < minDist)
            {
                closest = go;
                minDist = curDist;
                distanc = minDist;
            }
        }
        if (oro)
            if (enemies.Length < broj)
                if ((transform.position - oro.position).magnitude < udalj) if (a == 0 && bbr <= sbroj)
                    {
                        if (distanc <= 400) return;
                        bbr++;
                        a = 1;
                        StartCoroutine(re());
                        Instantiate(lovi, transform.position, transform.rotation);

                    }
    }
    public IEnumerator re()
    {
        yield return new WaitForSeconds(vre);
        a = 0;
    }
}
