/*
 * Drives one networked object tagged "avion" on the instance that owns it. Each frame it scans the
 * other "avion" objects, steers toward one inside a forward cone and, once close enough, sends a
 * "bac" RPC with snaga so each other such object receives "udari". When the count from the lov
 * component's bblov reaches brlov, or after more than two strikes, it starts pobeda, which records
 * rewards in PlayerPrefs, disconnects and loads the "oro pocetak" scene, and sends lusi so the
 * other objects run luse, the defeat path. The flags a, ud, ka, d and to are shared between
 * Update, the coroutines and OnGUI.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class udarmul : MonoBehaviour
{
	public float ugao;
	public float brz;
	public float udalj;
	public GameObject nep;
	public int snaga;
	public int a;
	public int brlov;
	public int mm;
	public int d;
	public GUISkin skin;
	public Texture vic ;
	public Texture def ;
	public int ka;
	public int ud;
	public GameObject krc;
	public int vr;
	public int ti;
	public int udbr;
	public int vik;
	public int vik10;
	public int rest;
	public Texture skul;
	public Texture bone ;
	public int vikili;
	public int to;
	public udarmul()
	{
		brz = 20f;
		udalj = 3f;
		snaga = 30;
		brlov = 3;
		vik10 = 10;
		ugao = 15f;
	}
	
	public virtual void Start()
	{
		// When vr is set, OnGUI draws half-width overlays and Update's wider lunge runs without
		// needing the ud window.
		vr = PlayerPrefs.GetInt("vreal");
		vik = PlayerPrefs.GetInt("viktorija");
		// vik10 keeps the larger of its default 10 and the stored threshold, and pobeda compares
		// the victory count against it.
		if (vik10 < PlayerPrefs.GetInt("viktorija10"))
		{
			vik10 = PlayerPrefs.GetInt("viktorija10");
		}
	}
	/// <summary>
	/// Adds am to mm and starts victory once mm reaches brlov; on the owner, Update overwrites mm
	/// from lov every frame.
	/// </summary>
	public virtual void ululov(int am)
	{
		mm += am;
		if (mm >= brlov)
		{
			StartCoroutine(pobeda());
			GetComponent<NetworkView>().RPC("lusi", RPCMode.AllBuffered);
		}
	}
	/// <summary>
	/// Opens a one-second window with ud = 1, during which Update's outer-cone lunge can run.
	/// </summary>
	public virtual IEnumerator multiudar()
	{
		ud = 1;
		yield return new WaitForSeconds(1);
		ud = 0;
	}
	public virtual void Update()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			mm = GetComponent<lov>().bblov;
			// Checked every frame; the to flag inside pobeda makes every start after the first do
			// nothing.
			if (mm >= brlov || udbr > 2)
			{
				StartCoroutine(pobeda());
				GetComponent<NetworkView>().RPC("lusi", RPCMode.AllBuffered);
			}
			// ka is set by pobeda or luse, and the 0.1 scale is reapplied every frame after that,
			// so tim's reset to 1 is overridden.
			if (ka == 1)
			{
				Time.timeScale = 0.1f;
			}
			GameObject[] obi = GameObject.FindGameObjectsWithTag("avion");
			foreach (GameObject ul in obi)
			{
				if (ul != gameObject)
				{
					var dir = ul.transform.position - transform.position;
					var fwd = transform.forward;
					var angle = Vector3.Angle(dir, fwd);
					// Outer cone: closer than 3 * udalj (9 by default) and within 2 * ugao (30
					// degrees) of forward.
					if (!(((this.transform.position - ul.transform.position).magnitude >= 3 * udalj) || (angle >= 2 * ugao)))
					{
						if (ud == 1 || vr == 1)
						{
							transform.Translate(0, 0, 1.8f * brz * Time.deltaTime);
							var rotation = Quaternion.LookRotation(ul.transform.position - transform.position);
							transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 5.3f * Time.deltaTime);
							// Sent only at normal speed, so it is not re-sent while a 0.3 or 0.1
							// time scale is active.
							if (Time.timeScale == 1)
							{
								GetComponent<NetworkView>().RPC("tim", RPCMode.AllBuffered);
							}
						}
					}
					// Inner cone, checked separately from the lunge: within ugao (15 degrees) the
					// object advances at brz and can strike within udalj (3).
					if (!(angle >= ugao))
					{
						transform.Translate(0, 0, brz * Time.deltaTime);
						if (!((this.transform.position - ul.transform.position).magnitude >= udalj))
						{
							// a blocks further strikes until gogo clears it two seconds later.
							if (a == 0)
							{
								nep = ul;
								gameObject.SendMessage("nap");
								transform.LookAt(ul.transform);
								gameObject.GetComponent<SphereCollider>().enabled = false;
								// A strike needs a distance under udalj / 4 (0.75), or under udalj
								// / 2 (1.5) when okret1's napa is 1; otherwise continue moves on
								// to the next object after the targeting steps above have already
								// run.
								if (((this.transform.position - ul.transform.position).magnitude >= udalj / 2) || GetComponent<okret1>().napa != 1)
								{
									if ((this.transform.position - ul.transform.position).magnitude >= udalj / 4)
									{
										continue;
									}
								}
								// Other peers run bac with snaga (30 by default); udbr counts
								// strikes for the victory check in Update.
								GetComponent<NetworkView>().RPC("bac", RPCMode.Others, snaga);
								udbr++;
								a = 1;
								StartCoroutine(gogo());
								krc.active = true;
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Two seconds after a strike, clears the strike lock and hides krc.
	/// </summary>
	public virtual IEnumerator gogo()
	{
		yield return new WaitForSeconds(2);
		a = 0;
		krc.active = false;
	}
	/// <summary>
	/// Runs once on the owner. It sets d to show the victory overlay, then after 0.3 s slows time
	/// through ka and adds one to viktorija. If the new total passes vik10 (for example 11 against
	/// 10), it adds a lobanja and raises the stored viktorija10 by ten. After another second it
	/// credits varanje (3 on the server, 1 on a client) and adds 1000 to both novac keys before
	/// leaving.
	/// </summary>
	public virtual IEnumerator pobeda()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			if (to == 0)
			{
				d = 1;
				to = 1;
				yield return new WaitForSeconds(0.3f);
				ka = 1;
				PlayerPrefs.SetInt("viktorija", PlayerPrefs.GetInt("viktorija") + 1);
				if (PlayerPrefs.GetInt("viktorija") > vik10)
				{
					PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja") + 1);
					PlayerPrefs.SetInt("viktorija10", PlayerPrefs.GetInt("viktorija10") + 10);
					vikili = 1;
				}
				yield return new WaitForSeconds(1);
				if (Network.isServer)
				{
					PlayerPrefs.SetInt("varanje", PlayerPrefs.GetInt("varanje") + 3);
				}
				else
				{
					PlayerPrefs.SetInt("varanje", PlayerPrefs.GetInt("varanje") + 1);
				}
				PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac") + 1000);
				PlayerPrefs.SetInt("novac1", PlayerPrefs.GetInt("novac1") + 1000);
				// Teardown order: disconnect, unregister from the master server, destroy this
				// networked object, then load the scene.
				Network.Disconnect();
				MasterServer.UnregisterHost();
				Network.Destroy(gameObject);
				Application.LoadLevel("oro pocetak");
			}
		}
	}
	/// <summary>
	/// Defeat path, reached by SendMessage from another object's lusi. It has no to guard and
	/// grants no money, only the varanje credit.
	/// </summary>
	public virtual IEnumerator luse()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			yield return new WaitForSeconds(0.3f);
			d = 2;
			ka = 1;
			yield return new WaitForSeconds(0.7f);
			if (Network.isServer)
			{
				PlayerPrefs.SetInt("varanje", PlayerPrefs.GetInt("varanje") + 3);
			}
			else
			{
				PlayerPrefs.SetInt("varanje", PlayerPrefs.GetInt("varanje") + 1);
			}
			Network.Disconnect();
			MasterServer.UnregisterHost();
			Network.Destroy(gameObject);
			Application.LoadLevel("oro pocetak");
		}
	}
	public virtual void OnGUI()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			GUI.skin = skin;
			// Font size follows screen height, for example 72 px on a 720 px tall screen.
			skin.label.fontSize = Screen.height / 10;
			if (d == 1)
			{
				// With vr set, the overlay covers only the left half of the screen.
				if (vr == 0)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), vic);
				}
				else
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, Screen.height), vic);
				}
				if (vikili == 1)
				{
					GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 3, Screen.width / 4, Screen.height / 4), skul);
				}
				GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 2, Screen.width / 4, Screen.height / 4), bone);
				GUI.Label(new Rect(Screen.width / 4, Screen.height / 1.7f, Screen.width / 4, Screen.height / 4), "+1000");
			}
			if (d == 2)
			{
				if (vr == 0)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), def);
				}
				else
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width / 2, Screen.height), def);
				}
			}
			// Top-right counter of strikes still needed, brlov minus mm; for example 3 - 1 shows
			// 2.
			GUI.Label(new Rect(9 * Screen.width / 10, Screen.height / 71, Screen.width / 4, Screen.height / 9), (brlov - mm).ToString("f0"));
		}
	}
	[RPC]
	public virtual void bac(int ul)
	{
		var obi = GameObject.FindGameObjectsWithTag("avion");
		foreach (GameObject up in obi)
		{
			if (up != gameObject)
			{
				up.SendMessage("udari", ul);
			}
		}
	}
	[RPC]
	public virtual void lusi()
	{
		var obi = GameObject.FindGameObjectsWithTag("avion");
		foreach (GameObject ul in obi)
		{
			if (ul != gameObject)
			{
				ul.SendMessage("luse");
			}
		}
	}
	[RPC]
	public virtual IEnumerator tim()
	{
		Time.timeScale = 0.3f;
		yield return new WaitForSeconds(1.5f);
		Time.timeScale = 1;
	}
}
