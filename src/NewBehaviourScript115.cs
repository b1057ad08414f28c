/*
 * Runs a fixed weather timeline on the kisa component of cam, all from Start. After 40 s both a
 * and kis are set to 0. Each following cycle sets a to 1, sets kis to 1 ten seconds later, and
 * clears both after another 50 or 30 seconds, with 60 s off between cycles.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript115 : MonoBehaviour {

public	 GameObject cam;

public virtual IEnumerator Start () {
yield return new WaitForSeconds(40);
		cam.GetComponent<kisa>().a = 0;
		cam.GetComponent<kisa>().kis = 0;
		
		
		// a is always raised 10 s before kis, and both are cleared together. Adding the waits, the
		// last clear happens 560 s after Start, and the flags stay at 0 after that.
		yield return new WaitForSeconds(40);
		
		cam.GetComponent<kisa>().a = 1;
		
		yield return new WaitForSeconds(10);
		
		cam.GetComponent<kisa>().kis = 1;
		
		yield return new WaitForSeconds(50);
		
		cam.GetComponent<kisa>().a = 0;
		cam.GetComponent<kisa>().kis = 0;
		
		yield return new WaitForSeconds(60);
		
		cam.GetComponent<kisa>().a = 1;
		
		yield return new WaitForSeconds(10);
		
		cam.GetComponent<kisa>().kis = 1;
		
		yield return new WaitForSeconds(50);
		
		cam.GetComponent<kisa>().a = 0;
		cam.GetComponent<kisa>().kis = 0;
		
		
		yield return new WaitForSeconds(60);
		
		cam.GetComponent<kisa>().a = 1;
		
		yield return new WaitForSeconds(10);
		
		cam.GetComponent<kisa>().kis = 1;
		
		yield return new WaitForSeconds(30);
		
		cam.GetComponent<kisa>().a = 0;
		cam.GetComponent<kisa>().kis = 0;
		
		yield return new WaitForSeconds(60);
		
		cam.GetComponent<kisa>().a = 1;
		
		yield return new WaitForSeconds(10);
		
		cam.GetComponent<kisa>().kis = 1;
		
		yield return new WaitForSeconds(30);
		
		cam.GetComponent<kisa>().a = 0;
		cam.GetComponent<kisa>().kis = 0;
		
		
		yield return new WaitForSeconds(60);
		
		cam.GetComponent<kisa>().a = 1;
		
		yield return new WaitForSeconds(10);
		
		cam.GetComponent<kisa>().kis = 1;
		
		yield return new WaitForSeconds(30);
		
		cam.GetComponent<kisa>().a = 0;
		cam.GetComponent<kisa>().kis = 0;
}

public virtual void Update () {


}
}
