/*
 * Shows the creature only when it fits the saved progress and choice. It scales the creature with
 * the level and switches between the hungry and eating animations.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript112 : MonoBehaviour {
public Animation anim;
public int a;
public GameObject orao;
public int nivo;
public int broj;
public float vel;
public int orlicic;

public NewBehaviourScript112() {
	vel=1;
}
public virtual void Start () {
	// Hidden when "nivopobeda" is below broj or when "orlicic" differs from this creature's value.
	if(PlayerPrefs.GetInt("nivopobeda")<broj)gameObject.active=false;
	if(PlayerPrefs.GetInt("orlicic")!=orlicic)gameObject.active=false;
	
	orao=GameObject.FindGameObjectWithTag("avion");
	
	nivo=PlayerPrefs.GetInt("nivoo")+8;
	
	anim = GetComponent<Animation>();  
	// Scale is vel*(level+8)/6 in float arithmetic, so level 4 with vel 1 gives 2. Update repeats
	// this from lov's live level.
	transform.localScale=new Vector3(vel*nivo/6,vel*nivo/6,vel*nivo/6);
}

public virtual void Update () {  
nivo=((lov)orao.GetComponent(typeof(lov))).nivo+8;
transform.localScale=new Vector3(vel*nivo/6,vel*nivo/6,vel*nivo/6);
if(a==0)anim.CrossFade("glad");
if(a==1)anim.CrossFade("jede");
	
}

/// <summary>
/// After two seconds it switches to the animation state v, then returns to "glad" seven seconds
/// later.
/// </summary>
public virtual IEnumerator klopa (int v) {
yield return new WaitForSeconds(2);
a=v;
	yield return new WaitForSeconds(7);
a=0;
	
}

	public virtual void kraj () {
		Destroy(gameObject);
			}
}
