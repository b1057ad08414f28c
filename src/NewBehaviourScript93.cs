/*
 * Each frame, picks the object tagged "Enemy" that lies within 30° of camgl's forward and is
 * nearest to this transform. The angle is measured from camgl, but the distance is measured from
 * this transform. When a target is farther than 180 units, cam is enabled and hoc, pomgl and this
 * transform are aimed. Otherwise cam is disabled and the rotations and local position are reset.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class NewBehaviourScript93 : MonoBehaviour
{
    public Camera cam;
    public Transform hoc;
    public float damping;
    public Transform pomocnik;
    public Transform pomgl;
    public float angle;
    public Transform camgl;

    public NewBehaviourScript93()
    {
        damping = 9f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        var glpoz = camgl.forward;
        var minDist = Mathf.Infinity;
        var gr = transform.position;
        GameObject[] go;
        go = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject closest = null;
        for(var i = 0; i < go.Length; i++) {
            if(Vector3.Angle(go[i].transform.position - camgl.position, glpoz) < 30) {
                var diff = go[i].transform.position - gr;
                var curDist = diff.sqrMagnitude;
                if(curDist < minDist) {
                    closest = go[i];
                    minDist = curDist;
                }
            }
        }

        // With no target, nist is the reverse of forward, giving an angle of 180, so the check
        // below rejects it.
        var nist = closest ? closest.transform.position - camgl.position : -glpoz;
        angle = Vector3.Angle(nist, glpoz);
        // Targets 180 units or closer count as no target, so the view switches off when an enemy
        // comes near.
        if(!closest || (closest.transform.position - transform.position).magnitude <= 180 || angle >= 30) {
            cam.GetComponent<Camera>().enabled = false;
            hoc.localEulerAngles = new Vector3(0, 0, 0);
            cam.transform.localEulerAngles = new Vector3(0, 0, 0);
            // The idle pose puts this transform 40 units forward of its parent.
            transform.localPosition = new Vector3(0, 0, 40);
            return;
        }

        cam.GetComponent<Camera>().enabled = true;
        var rotaak = Quaternion.LookRotation(closest.transform.position - pomocnik.position);
        damping = angle / 20;
        hoc.LookAt(closest.transform);
        pomgl.LookAt(closest.transform);
        // This transform aims at pomocnik rather than at the enemy.
        transform.LookAt(pomocnik.transform);
    }

    public virtual void Main()
    {
    }
}
