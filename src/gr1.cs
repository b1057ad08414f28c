/*
 * Moves a networked rocket forward, and the first time a raycast finds something within 67 units
 * ahead, it starts ba. Only the owning peer acts in ba. A srbija or amerika target gets damage
 * messages, an explosion, 110 added to parice, and a buffered NPDamage RPC when it has a
 * NetworkView. Hitting voda spawns vodoskok. Anything else gets an explosion and, 0.2 s later, a
 * BulletMarks decal stuck to the collider. Each branch then removes its RPCs and destroys the
 * rocket over the network.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class gr1 : MonoBehaviour
{
	public GameObject bulletMark;
	public GameObject go;
	public GameObject eksploz;
	public string tekst;
	public float amount = 101.1f;
	public HitType hitType;
	public RaycastHit hit;
	public RaycastHit hit1;
	public LayerMask mask;
	public int a = 1;
	public GameObject[] NPlayers;
	public GameObject[] NPlayer;
	public NetworkViewID viewI;
	public GameObject server;
	public Transform vodoskok;

	public virtual void Awake()
	{
		// Only the owner's copy is tagged rockm.
		if (GetComponent<NetworkView>().isMine)
		{
			gameObject.tag = "rockm";
		}
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		var fwd = transform.TransformDirection(Vector3.forward);
		// Setting a to 0 ensures only the first hit starts ba.
		if (a == 1)
		{
			if (Physics.Raycast(transform.position, fwd, out hit1, 67))
			{
				StartCoroutine(ba());
				a = 0;
			}
		}
	}

	public virtual IEnumerator ba()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			if (hit1.transform.tag == "srbija" || hit1.transform.tag == "amerika")
			{
				GameObject.Find("scor").SendMessage("OnDamage", amount, SendMessageOptions.DontRequireReceiver);
				Instantiate(eksploz, hit1.point,
					Quaternion.FromToRotation(Vector3.forward, -hit1.normal));
				tekst = name + " hit " + hit1.transform.name;
				// GetInt returns 0 for a missing key, so the first hit stores 110.
				PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice") + 110);
				GameObject.Find("obaves").SendMessage("OnDamage", tekst, SendMessageOptions.DontRequireReceiver);
				hit1.transform.SendMessage("OnDamage", amount, SendMessageOptions.DontRequireReceiver);
				var ene = hit1.transform;
				if (ene.GetComponent<NetworkView>())
				{
					viewI = ene.GetComponent<NetworkView>().viewID;
					var dog = ene.name;
					// AllBuffered also runs NPDamage on peers that join later.
					GetComponent<NetworkView>().RPC("NPDamage", RPCMode.AllBuffered, viewI, amount, dog);
				}

				ene.SendMessage("jo", amount, SendMessageOptions.DontRequireReceiver);
				Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
				Network.Destroy(gameObject);
			}

			if (hit1.transform.name == "voda")
			{
				Instantiate(vodoskok, hit1.point, new Quaternion(0, 0, 0, 0));
				Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
				Network.Destroy(gameObject);
			}

			// This branch yields 0.2 s before placing the mark, while the first two branches
			// destroy the rocket at once.
			if (hit1.transform.name != "voda" && hit1.transform.tag != "srbija" && hit1.transform.tag != "amerika")
			{
				Instantiate(eksploz, hit1.point,
					Quaternion.FromToRotation(Vector3.forward, -hit1.normal));
				yield return new WaitForSeconds(0.2f);
				go = (GameObject)Instantiate(bulletMark, hit1.point,
					Quaternion.FromToRotation(Vector3.forward, -hit1.normal));
				// The component is fetched by its type name, and the cast needs a BulletMarks
				// there.
				var bm = (BulletMarks)go.GetComponent("BulletMarks");
				bm.GenerateDecal(hitType, hit1.collider.gameObject);
				Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
				Network.Destroy(gameObject);
			}
		}
	}

	public virtual IEnumerator la()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			Instantiate(eksploz, hit1.point, Quaternion.FromToRotation(Vector3.forward, -hit.normal));
			yield return new WaitForSeconds(0.2f);
			go = (GameObject)Instantiate(bulletMark, hit1.point, Quaternion.FromToRotation(Vector3.forward, -hit.normal));
			var bm = (BulletMarks)go.GetComponent("BulletMarks");
			bm.GenerateDecal(hitType, hit.collider.gameObject);
			Network.RemoveRPCs(GetComponent<NetworkView>().viewID);
			Network.Destroy(gameObject);
		}
	}

	[RPC]
	public virtual void NPDamage(NetworkViewID id, float amount, string dag)
	{
		NPlayers = GameObject.FindGameObjectsWithTag("srbija");
		foreach (GameObject game in NPlayers)
		{
			if (game.name == dag)
			{
				game.SendMessage("OnDamager", amount, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
