/*
 * Shows an in-world promotional billboard. Start downloads two textures and a link text, then
 * destroys the object when the stored instalacija exceeds inst, pojav is below 2, or internet is
 * 0. Each frame the billboard faces the camera, showing tex and spinning helix within udalj (900)
 * and showing tex0 farther away. When orao comes within dis (300), it nearly freezes time and
 * opens a YES/NO prompt; YES opens the fetched link and grants rewards, and NO resumes time and
 * removes the billboard.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ww4 : MonoBehaviour
{
	public Transform cam;
	public GameObject part;
	public GameObject plane;
	public Texture2D tex0;
	public Texture2D tex;
	public float udalj;
	public int dis;
	public int inst;
	public Transform orao;
	public GameObject helix;
	public GameObject spaw;
	public GUISkin skin;
	public int a;
	public string url;
	public string url1;
	public string urlt;
	public string igra;
	public string igrica = "https://play.google.com/store/apps/details?id=com.example.WW4war";
	public ww4()
	{
		udalj = 900f;
		dis = 300;
		url = "http://promo.example/reklama/ikona.png";
		url1 = "http://promo.example/reklama/ikona1.png";
		urlt = "http://promo.example/reklama/www.txt";
	}
	
	public virtual IEnumerator Start()
	{
		WWW www = new WWW(url);
		yield return www;
		// When a download fails, the field keeps its earlier value: a null texture or the built-in
		// link.
		if (string.IsNullOrEmpty(www.error))
		{
			tex0 = www.texture;
		}
		WWW www2 = new WWW(url1);
		yield return www2;
		if (string.IsNullOrEmpty(www2.error))
		{
			tex = www2.texture;
		}
		WWW www1 = new WWW(urlt);
		yield return www1;
		if (string.IsNullOrEmpty(www1.error))
		{
			igrica = www1.text;
		}
		// Destroy takes effect only after the current frame, so the camera lookup below still
		// runs.
		if (PlayerPrefs.GetInt("instalacija") > inst || PlayerPrefs.GetInt("pojav") < 2)
		{
			Destroy(gameObject);
		}
		if (PlayerPrefs.GetInt("internet") == 0)
		{
			Destroy(gameObject);
		}
		cam = GameObject.FindGameObjectWithTag("MainCamera").transform;
	}
	public virtual void Update()
	{
		transform.LookAt(cam);
		if (!((this.transform.position - cam.position).magnitude >= udalj))
		{
			plane.GetComponent<MeshRenderer>().material.mainTexture = tex;
			helix.active = true;
			// Spins at 90 degrees per second of scaled time around its own Z axis.
			helix.transform.Rotate(0, 0, 90 * Time.deltaTime, Space.Self);
		}
		else
		{
			plane.GetComponent<MeshRenderer>().material.mainTexture = tex0;
			helix.active = false;
		}
		if (!((this.transform.position - orao.position).magnitude >= dis))
		{
			if (a == 0)
			{
				a = 1;
				// At a scale of 0.001 the 0.012-second wait in ro lasts about 12 real seconds,
				// which is how long the prompt stays open before ro removes the billboard.
				Time.timeScale = 0.001f;
				StartCoroutine(ro());
			}
		}
	}
	public virtual IEnumerator ro()
	{
		yield return new WaitForSeconds(0.012f);
		Time.timeScale = 1;
		Destroy(gameObject);
	}
	public virtual void OnGUI()
	{
		GUI.skin = skin;
		skin.button.fontSize = Screen.height / 16;
		// a is 1 only while the prompt is open; YES sits at the bottom right and NO at the bottom
		// left.
		if (a == 1)
		{
			if (GUI.Button(new Rect(8 * Screen.width / 10, Screen.height - Screen.height / 9.5f, Screen.width / 9, Screen.height / 10), "YES"))
			{
				Time.timeScale = 1;
				Instantiate(part, transform.position, transform.rotation);
				// Setting instalacija to 1 makes later billboards whose inst is 0 destroy
				// themselves in Start.
				PlayerPrefs.SetInt("instalacija", 1);
				spaw.SendMessage("lobij");
				PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja") + 5);
				Application.OpenURL(igrica);
				Destroy(gameObject);
			}
			if (GUI.Button(new Rect(Screen.width / 30, Screen.height - Screen.height / 9.5f, Screen.width / 9, Screen.height / 10), "NO"))
			{
				a = 2;
				Time.timeScale = 1;
				Destroy(gameObject);
			}
		}
	}
}
