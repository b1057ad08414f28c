/*
 * Keeps the camera behind and pointed at a target. Each LateUpdate eases distanc toward a zoom
 * goal chosen by the mode a (set by minusy, plusy and nulay) and the saved far flag. It then eases
 * distance toward vdis times distanc and places the camera that far back along the target's yaw
 * and pitch. Start waits two frames before looking up the "follow"-tagged object and reading far.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]

public class SmoothFollow1 : MonoBehaviour
{
    public Transform target;
    private int g;
    public float distanc = 12.0f;
    public float distance = 10.0f;
    public float height = 5.0f;

    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    public int far;
    public int a;
    public float vdis = 1f;
    public float vdis1 = 1.29f;

    // Use this for initialization
    public virtual IEnumerator Start()
    {
        // A saved vreal of 1 scales every zoom goal by vdis1.
        if(PlayerPrefs.GetInt("vreal") == 1)
        {
            vdis = vdis1;
        }
        // The two-frame wait means an object tagged "follow" that appears during the first frames
        // can still be found.
        yield return null;
        yield return null;
        if(GameObject.FindGameObjectWithTag("follow"))
        {
            target = GameObject.FindGameObjectWithTag("follow").transform;
        }
        far = PlayerPrefs.GetInt("far");
    }

    // Update is called once per frame
    public virtual void LateUpdate()
    {
        if(a == 0)
        {
            if(far == 0)
            {
                // With t = 0.5 * deltaTime at 60 fps, about 0.8% of the gap closes each frame.
                distanc = Mathf.Lerp(distanc, 8 * vdis, 0.5f * Time.deltaTime);
            }
            else
            {
                distanc = Mathf.Lerp(distanc, 1.4f * vdis, 0.5f * Time.deltaTime);
            }
        }
        if(a == 1)
        {
            distanc = Mathf.Lerp(distanc, 1.26f * vdis, 2 * Time.deltaTime);
        }
        if(a == 2)
        {
            if(far == 0)
            {
                distanc = Mathf.Lerp(distanc, 9.3f * vdis, Time.deltaTime);
            }
            else
            {
                distanc = Mathf.Lerp(distanc, 1.6f * vdis, 0.5f * Time.deltaTime);
            }
        }
        // Early out if we don't have a target
        if(target)
        {
            float wantedRotationAngle = target.eulerAngles.y;
            float wantedRotationAngle1 = target.eulerAngles.x;
            float currentRotationAngle = transform.eulerAngles.y;
            float currentRotationAngle1 = transform.eulerAngles.x;

            // Damp the rotation around the y-axis
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
            currentRotationAngle1 = Mathf.LerpAngle(currentRotationAngle1, wantedRotationAngle1, rotationDamping * Time.deltaTime);

            // Convert the angle into a rotation
            Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
            Quaternion currentRotation1 = Quaternion.Euler(currentRotationAngle1, 0, 0);

            // Set the position of the camera on the x-z plane to:
            // distance meters behind the target
            transform.position = target.position;
            // vdis enters twice, once in the goal and once here, so with vdis 1.29 and far 0 the
            // distance settles near 8 × 1.29 × 1.29 ≈ 13.3.
            distance = Mathf.Lerp(distance, vdis * distanc, 2 * Time.deltaTime);
            // Yaw and pitch are both applied to the forward offset, so the camera follows the
            // target's pitch as well as its heading.
            transform.position -= currentRotation * currentRotation1 * Vector3.forward * distance;

            // Always look at the target
            transform.LookAt(target);
        }
    }

    /// <summary>
    /// A target set here before Start finishes its two-frame wait is replaced if a "follow"-tagged
    /// object exists.
    /// </summary>
    public virtual void SetTarget(Transform t)
    {
        target = t;
    }

    public virtual void minusy()
    {
        a = 1;
    }

    public virtual void plusy()
    {
        a = 2;
    }

    public virtual void nulay()
    {
        a = 0;
    }

    public virtual void Main()
    {
    }
}
