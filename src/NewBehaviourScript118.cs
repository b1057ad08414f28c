/*
 * Drives an animal that starts at a random x offset and becomes an "Enemy" after six seconds. Each
 * frame it measures its distance to the "avion" object. Within 700 units it runs, turning at okr
 * degrees per second, and it reverses that turn when closer than 170 units. Farther away it idles
 * or walks at half speed, depending on d.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class NewBehaviourScript118 : MonoBehaviour
{
  public float brzi = 70f;
  public float okr = 3f;
  public int a;
  public GameObject zec;
  public float spi = 2f;
  public string ime = "zec";
  public GameObject orao;
  public Animation anim;
  public Animation anim1;
  public int d;
  public string an = "run";
  public int okro;
  public float ok = 1f;
  public int oko;
  public int okk;
  public Transform tar;
  public int bb;

  public virtual IEnumerator Start()
  {
    okr = Random.Range(-90, 90);
    var xOffset = Random.Range(-600, 600);
    // Moves the start point up to 600 units either way along x.
    Vector3 position = transform.position;
    position.x = transform.position.x + xOffset;
    transform.position = position;
    a = 5;
    name = ime;
    anim = zec.GetComponent<Animation>();
    orao = GameObject.FindGameObjectWithTag("avion");
    yield return new WaitForSeconds(6);
    zec.active = true;
    tag = "Enemy";
    a = 0;
  }

  public virtual void Update()
  {
    // When okro is 1, this starts a single random spin; oko blocks a restart until la clears it.
    if (okro == 1 && oko == 0)
    {
      oko = 1;
      // The spin rate is between -360 and 360 degrees per second and is applied while okk is 1.
      ok = Random.Range(-360f, 360);
      okk = 1;
      StartCoroutine(la());
    }

    if (okk == 1)
      transform.Rotate(0, ok * Time.deltaTime, 0);
    // When the aircraft is far and d is 1, the animal walks at half of both the move speed and the
    // animation speed.
    if (d == 1 && a == 1)
    {
      transform.Translate(0, 0, brzi * Time.deltaTime / 2);
      anim.CrossFade(an);
      anim[an].speed = spi / 2;
    }

    // The distance is under 700 when a becomes 0, which is the fleeing state; otherwise a is 1.
    if (orao)
      if (! ((transform.position - orao.transform.position).magnitude >= 700))
        a = 0;
      else
        a = 1;
    // Inside 170 units the turn direction flips once; bb stops it flipping again every frame until
    // mo resets bb after 5 seconds.
    if (bb == 0 && orao)
      if (! ((transform.position - orao.transform.position).magnitude >= 170))
      {
        bb = 1;
        okr = - okr;
        StartCoroutine(mo());
      }

    if (a == 0)
    {
      transform.Translate(0, 0, brzi * Time.deltaTime);
      transform.Rotate(0, okr * Time.deltaTime, 0);
      anim.CrossFade(an);
      anim[an].speed = spi;
    }

    if (d == 0 && a == 1)
      anim.CrossFade("idle");
    // tar is held at local x and z of 0 and at a world height of 4900.
    if (tar)
    {
      Vector3 localPosition = tar.localPosition;
      localPosition.x = 0;
      tar.localPosition = localPosition;
      localPosition = tar.localPosition;
      localPosition.z = 0;
      tar.localPosition = localPosition;
      Vector3 position = tar.position;
      position.y = 4900;
      tar.position = position;
    }
  }

  public virtual IEnumerator la()
  {
    // The spin lasts 1.5 seconds, then 3 more seconds must pass before another spin can start.
    yield return new WaitForSeconds(1.5f);
    okk = 0;
    yield return new WaitForSeconds(3);
    oko = 0;
  }

  public virtual IEnumerator mo()
  {
    yield return new WaitForSeconds(5);
    bb = 0;
  }

  public virtual void Main()
  {
  }
}
