/*
 * Flies a creature that renames itself "zmaj" and destroys itself unless the PlayerPrefs value
 * zmaj is 2. After 50 seconds it starts a repeating attack cycle through koko. Each frame it turns
 * toward the "avion" object when it is 2000 to 8000 units away, and closer than 2000 it stops
 * chasing for 12.8 seconds through mola and the c flag. It also eases its height toward 5100, yaws
 * back toward the centar point when more than 9000 away, and moves forward at brz. kraja wears
 * down zivot and replaces the creature with zmajkr at zero, while krajc removes it outright.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class zmajko : MonoBehaviour
{
	public GameObject zmaj;
	public Animation anim;
	public float brz;
	public float rot;
	public int a;
	public float ra;
	public int b;
	public Transform vatra;
	public Transform glava;
	public float rotx;
	public float brz1;
	public Transform centar;
	public int g;
	public Transform zmajkr;
	public GameObject orao;
	public float zivot;
	public float damping;
	public int c;
	public zmajko()
	{
		brz = 1800f;
		rot = 12f;
		ra = 2f;
		zivot = 15f;
		damping = 0.5f;
	}
	
	public virtual IEnumerator Start()
	{
		name = "zmaj";
		centar = GameObject.FindGameObjectWithTag("centar").transform;
		orao = GameObject.FindGameObjectWithTag("avion");
		anim = zmaj.GetComponent<Animation>();
		if (PlayerPrefs.GetInt("zmaj") != 2)
		{
			Destroy(gameObject);
		}
		yield return new WaitForSeconds(50);
		g = 1;
	}
	public virtual void Update()
	{
		// g opens the attack cycle after the 50-second delay, and a keeps a single koko running at
		// a time.
		if (a == 0 && g == 1)
			{
				a = 1;
				ra = UnityEngine.Random.Range(7f, 15f);
				StartCoroutine(koko());
			}
			if (c == 0)
			{
				if (!((orao.transform.position - transform.position).magnitude >= 8000))
				{
					if (!((orao.transform.position - transform.position).magnitude <= 2000))
					{
						var rotation = Quaternion.LookRotation(orao.transform.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					}
				}
				if (!((orao.transform.position - transform.position).magnitude >= 2000))
				{
					c = 1;
					StartCoroutine(mola());
				}
			}
			Vector3 position = transform.position;
			// A lerp factor of 0.3 * deltaTime closes about 0.5% of the gap to 5100 per frame at
			// 60 fps.
			position.y = Mathf.Lerp(transform.position.y, 5100, 0.3f * Time.deltaTime);
			transform.position = position;
			Vector3 dir = centar.transform.position - transform.position;
			var fwd = transform.forward;
			float angle = Vector3.Angle(dir, fwd);
			if (b == 0)
			{
				if (!((this.transform.position - centar.position).magnitude <= 9000))
				{
					// Outside 9000 it yaws at 45 degrees per second until centar lies within 30
					// degrees of forward; this is skipped during an attack.
					if (!(angle <= 30))
					{
						transform.Rotate(0, 45 * Time.deltaTime, 0);
					}
				}
			}
			transform.Translate(0, 0, brz * Time.deltaTime);
			// Within 9000 of centar it turns by rotx and rot per second, so koko's random rot sets
			// the direction it circles.
			if (!((this.transform.position - centar.position).magnitude >= 9000))
			{
				transform.Rotate(rotx * Time.deltaTime, rot * Time.deltaTime, 0);
			}
			if (b == 1)
			{
				anim.CrossFade("ArmatureAction_003");
				brz = Mathf.Lerp(brz, 200, 2 * Time.deltaTime);
			}
			else
			{
				anim.Blend("let", 1, 4);
				brz = Mathf.Lerp(brz, brz1, Time.deltaTime);
			}
			// Zeroing rotx above 7900 or below 4600 stops pitch changes outside that height band
			// until koko sets rotx again.
			if (!(transform.position.y <= 7900))
			{
				rotx = 0;
			}
			if (!(transform.position.y >= 4600))
			{
				rotx = 0;
			}
	}
	public virtual IEnumerator mola()
	{
		yield return new WaitForSeconds(12.8f);
		c = 0;
	}
	public virtual IEnumerator koko()
	{
		rot = UnityEngine.Random.Range(-30, 30);
		rotx = 30;
		b = 1;
		yield return new WaitForSeconds(0.8f);
		rotx = -30;
		Instantiate(vatra, glava.position, glava.rotation);
		yield return new WaitForSeconds(0.8f);
		rotx = 0;
		b = 0;
		yield return new WaitForSeconds(ra);
		a = 0;
	}
	public virtual void kraja()
	{
		// Each call removes 3, so from the default 15 the fifth call reaches 0. Destroy is
		// deferred, so transform is still usable for the spawn that follows.
		zivot -= 3;
		if (!(zivot > 0))
		{
			Destroy(gameObject);
			Instantiate(zmajkr, transform.position, transform.rotation);
		}
	}
	public virtual void krajc()
	{
		Destroy(gameObject);
	}
}
