/*
 * Restores normal time, then after a frame shows brodovi and lobanja if any of seven saved
 * purchase keys is positive, else starts an activity indicator and requests an interstitial from
 * ad.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class startad : MonoBehaviour {

	public GameObject ad, brodovi, lobanja;
	public int a;

	public IEnumerator Start () {
		Time.timeScale=1;
		yield return null;
		if(PlayerPrefs.GetInt("jedan1")>0 || PlayerPrefs.GetInt("dva1")>0 || PlayerPrefs.GetInt("tri1")>0 || PlayerPrefs.GetInt("cetiri1")>0 || PlayerPrefs.GetInt("srednje")>0 || PlayerPrefs.GetInt("veliko")>0 || PlayerPrefs.GetInt("maleno")>0)
		{
		brodovi.active=true; lobanja.active=true; }
		else
		{Handheld.StartActivityIndicator();
		ad.SendMessage("StartInterstitialAd","DontRequireReceiver");

		}
		string update_url = "https://unity3d.com";
		WWW update_post = new WWW(update_url);
		yield return update_post;
		if (string.IsNullOrEmpty(update_post.error)) a=2;
		else a=3;
			// Whatever the request result (a set to 2 or 3), both objects appear twelve seconds
			// later; ads does this at once.
			yield return new WaitForSeconds(12);
			Handheld.StopActivityIndicator();brodovi.active=true; lobanja.active=true;}

			void Update () {}

			void ads(){
			Handheld.StopActivityIndicator();brodovi.active=true; lobanja.active=true;

			}}
