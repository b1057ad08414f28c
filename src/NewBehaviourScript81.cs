/*
 * Runs a one-shot timed schedule from a coroutine Start. It switches the fields a, kis and sne on
 * the cam object's NewBehaviourScript67 on and off, and sends promena messages to terensneg and
 * svetlo. Four stages are gated by the saved int nivoo, with bounds 7, 15, 22 and 32. The checks
 * are independent, so a lower value also runs every later stage; for example, nivoo 10 skips the
 * first stage and starts at the terensneg message. Nothing runs unless prom is 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript81 : MonoBehaviour
{

    public GameObject cam;
    public GameObject terensneg;
    public GameObject svetlo;

    /// <summary>
    /// Any nonzero value set in the inspector skips the whole schedule.
    /// </summary>
    public int prom;

    public IEnumerator Start()
    {

        if (prom == 0)
        {
            // The tagged objects are collected once, before any wait, so the last stage only
            // changes objects that existed at start.
            GameObject[] jele = GameObject.FindGameObjectsWithTag("drvo");
            if (PlayerPrefs.GetInt("nivoo") < 7)
            {
                // The first stage lasts 80+20+120+20+180 = 420 seconds before the next check.
                yield return new WaitForSeconds(80);
                cam.GetComponent<NewBehaviourScript67>().a = 1; cam.GetComponent<NewBehaviourScript67>().kis = 1; yield return new WaitForSeconds(20);
                cam.GetComponent<NewBehaviourScript67>().a = 0; cam.GetComponent<NewBehaviourScript67>().kis = 0;

                yield return new WaitForSeconds(120);

                cam.GetComponent<NewBehaviourScript67>().a = 1; cam.GetComponent<NewBehaviourScript67>().kis = 1; yield return new WaitForSeconds(20);
                cam.GetComponent<NewBehaviourScript67>().a = 0; cam.GetComponent<NewBehaviourScript67>().kis = 0;

                yield return new WaitForSeconds(180);
            }
            // This stage ends with a and kis still at 1. Stage three clears them after 40 seconds,
            // and it always runs when this one does because its bound is higher.
            if (PlayerPrefs.GetInt("nivoo") < 15)
            {
                terensneg.SendMessage("promena", 1);
                yield return new WaitForSeconds(220);

                cam.GetComponent<NewBehaviourScript67>().a = 1; cam.GetComponent<NewBehaviourScript67>().kis = 1; yield return new WaitForSeconds(20);
                cam.GetComponent<NewBehaviourScript67>().a = 0; cam.GetComponent<NewBehaviourScript67>().kis = 0;

                yield return new WaitForSeconds(590);

                cam.GetComponent<NewBehaviourScript67>().a = 1; cam.GetComponent<NewBehaviourScript67>().kis = 1; yield return new WaitForSeconds(40);
            }
            if (PlayerPrefs.GetInt("nivoo") < 22)
            {
                svetlo.SendMessage("promena");
                yield return new WaitForSeconds(40);

                cam.GetComponent<NewBehaviourScript67>().a = 0; cam.GetComponent<NewBehaviourScript67>().kis = 0;

                yield return new WaitForSeconds(220);

                cam.GetComponent<NewBehaviourScript67>().a = 1; cam.GetComponent<NewBehaviourScript67>().kis = 1; yield return new WaitForSeconds(240);
                cam.GetComponent<NewBehaviourScript67>().a = 0; cam.GetComponent<NewBehaviourScript67>().kis = 0;
                svetlo.SendMessage("promena");
            }

            if (PlayerPrefs.GetInt("nivoo") < 32)
            {
                terensneg.SendMessage("promena", 0);
                // Each tagged object needs NewBehaviourScript70 on itself or on a child.
                for (int i = 0, l = jele.Length; i < l; i++) jele[i].GetComponentInChildren<NewBehaviourScript70>().a = 1;

                cam.GetComponent<NewBehaviourScript67>().a = 1; cam.GetComponent<NewBehaviourScript67>().sne = 1; yield return new WaitForSeconds(40);
                cam.GetComponent<NewBehaviourScript67>().sne = 0; cam.GetComponent<NewBehaviourScript67>().a = 0;

                yield return new WaitForSeconds(220);

                cam.GetComponent<NewBehaviourScript67>().sne = 1; cam.GetComponent<NewBehaviourScript67>().a = 1; yield return new WaitForSeconds(10);
                cam.GetComponent<NewBehaviourScript67>().sne = 0; cam.GetComponent<NewBehaviourScript67>().a = 0;

                yield return new WaitForSeconds(220);
                cam.GetComponent<NewBehaviourScript67>().sne = 1; cam.GetComponent<NewBehaviourScript67>().a = 1; yield return new WaitForSeconds(110);
                cam.GetComponent<NewBehaviourScript67>().sne = 0; cam.GetComponent<NewBehaviourScript67>().a = 0;

                yield return new WaitForSeconds(220);

                cam.GetComponent<NewBehaviourScript67>().sne = 1; cam.GetComponent<NewBehaviourScript67>().a = 1;
            }

            // This part runs for every nivoo and ends the schedule by clearing sne and a and
            // sending terensneg promena with 1.
            yield return new WaitForSeconds(110);
            cam.GetComponent<NewBehaviourScript67>().sne = 0; cam.GetComponent<NewBehaviourScript67>().a = 0; terensneg.SendMessage("promena", 1);
        }

    }

    public void Update()
    {

    }
}
