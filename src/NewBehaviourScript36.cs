/*
 * Star fits this object over every object tagged slovo2. After 0.3 seconds it collects the
 * smallest and largest x and y of their positions. It then moves this object to the minimum corner
 * and scales it to the span between the extremes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript36 : MonoBehaviour
{

private float xmin;
private float ymin;
private float xmax;
private float ymax;

public NewBehaviourScript36()
{
	// The starting bounds are inverted (min 4, max -4) so the first tagged object replaces them;
	// with no tagged objects the width and height come out as -8.
	xmin = 4;
	ymin = 4;
	xmax = -4;
	ymax = -4;
}

public IEnumerator  Star (){
	yield return new WaitForSeconds(0.3f);
	var lil= GameObject.FindGameObjectsWithTag ("slovo2");

	foreach(GameObject go in lil){

	if(go.transform.position.x < xmin){
			
			xmin=go.transform.position.x;
			
	}if(go.transform.position.y < ymin){
			
			ymin=go.transform.position.y;
			
	}if(go.transform.position.x > xmax){
			
			xmax=go.transform.position.x;
			
	}if(go.transform.position.y > ymax){
			
			ymax=go.transform.position.y;
			
	}
		
	}
		
	transform.position = new Vector3(xmin, transform.position.y, transform.position.z);
	transform.position = new Vector3(transform.position.x, ymin, transform.position.z);
	transform.localScale = new Vector3(xmax-xmin, transform.localScale.y, transform.localScale.z);
	transform.localScale = new Vector3(transform.localScale.x, ymax-ymin, transform.localScale.z);
}

public void  Update (){
}

public void  Main (){
}

}
