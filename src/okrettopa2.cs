/*
 * Turns a two-part mount: the stick yaws this object about its own up axis and pitches only cev,
 * and avio banks by 40 times stick x when avion is set. Start snapshots the base speeds from
 * rotationSpeed. With the stick moving on a meta target, turning drops to two thirds, this object
 * slerps toward the target and Update returns early. Otherwise all meta objects get promena1 and
 * full speed returns.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class okrettopa2 : MonoBehaviour {
	
	public Joystick rotateJoystick;
	public Vector2 rotationSpeed = new Vector2(50, 25);
	public float damping = 3.0f;
	public float rotx;
	float rsx = 100;
	float rsy = 40;
	public GUISkin skin;
	
	public int dd=1;
	public int ka;
	public LayerMask mask;
	public bool avion=false;
	public Transform avio;
	public float ugao;
	public float ugao1;
	public Transform cev;
	
	
	// Use this for initialization
	void Start () {
		
		
		rsx = rotationSpeed.x;
		
		rsy = rotationSpeed.y;
		
	}
	
	
	
	
	
	IEnumerator stop()
		
	{
		
		ka=1;
		yield return new WaitForSeconds (0.1f);
		
		dd=0;
		
		
	}
	
	
	
	
	// Update is called once per frame
	void Update () {
		
		
		
		Vector2	movementVector = rotateJoystick.position;
		movementVector.x *= rotationSpeed.x;
		movementVector.y *= rotationSpeed.y;
		movementVector *= Time.deltaTime;
		if(dd == 0)
			
		{movementVector.x=0;	
			movementVector.y=0;
			dd=1;}
		
		
			if(Mathf.Abs(rotateJoystick.position.x)>Mathf.Abs(rotateJoystick.position.y)*2)
		{
			rotationSpeed.y=rsy/6;
			
			
		}
		
		if(2*Mathf.Abs(rotateJoystick.position.x)<Mathf.Abs(rotateJoystick.position.y))
		{
			rotationSpeed.x=rsx/6;
			
			
		}

		// Space.Self yaws about this object's own up axis, so any tilt of this object also tilts
		// the yaw axis.
		transform.Rotate(0.0f, movementVector.x, 0.0f, Space.Self);
		
		
		
		if(avion==true)
		{
			
			float	fg=-rotateJoystick.position.x*40;
			
			Vector3 as1 = avio.localEulerAngles;
			as1.z = Mathf.Lerp(avio.localEulerAngles.z,fg+90,2*Time.deltaTime);
			avio.localEulerAngles = as1;
			
			
		}





		// Pitch goes to cev, while the aim ray and the Slerp use this object's transform.
		cev.Rotate(-movementVector.y, 0, 0);
		
		
		
		
		RaycastHit hit = new RaycastHit();
		Ray ray = new Ray( transform.position, transform.forward);
		
		
		GameObject[] oj = GameObject.FindGameObjectsWithTag("meta");
		
		if (Physics.Raycast(ray, out hit, 2000,mask.value))
		{   
			
			
			if(hit.transform.tag=="meta")
			{
				
				
				
				if(movementVector.x!=0 || movementVector.y!=0)
				{
					
					
					
					foreach(GameObject gg in oj)
						if(gg.transform!=hit.transform)
						gg.SendMessage("promena");
					
					
					rotationSpeed.x=2*rsx/3;
					rotationSpeed.y=2*rsy/3;
					Quaternion targetRotation = Quaternion.LookRotation(hit.transform.position - transform.position);
					ugao=Quaternion.Angle(transform.rotation,targetRotation);
					
					// Slerp runs only if the gap left after the last assisted frame exceeds the
					// current one, or the gap is under 1°. For example, 10° last frame and 8° now
					// allows it.
					if(ugao1>ugao || ugao<1)
					transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime*damping);
					
					
					ugao1=Quaternion.Angle(transform.rotation,targetRotation);
					
					
					
					
					
					// A stick exactly at ±0.8 on either axis restores full speed inside the
					// assist.
					if(rotateJoystick.position.x==-0.8f || rotateJoystick.position.x==0.8f || rotateJoystick.position.y==-0.8f || rotateJoystick.position.y==0.8f)
					{
						
						rotationSpeed.x=rsx;
						rotationSpeed.y=rsy;
						
						
					}
					
					
					return;
					
				}
			}
			
		}
		
		
		
		foreach(GameObject gg in oj)
			gg.SendMessage("promena1");
		
		rotationSpeed.x=rsx;
		rotationSpeed.y=rsy;

		}
	
	
	
	void OnGUI () 
		
		
	{
		
		GUI.skin=skin;
		

	}
}
