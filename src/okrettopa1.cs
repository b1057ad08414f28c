/*
 * Turns this object from a joystick, yawing around world up and pitching locally, and optionally
 * banks avio by 40 times stick x. While the forward ray sits on a meta object and the stick moves,
 * it halts manual turning, slerps toward the target and returns early. Otherwise it eases every
 * Euler angle back to 0, sends promena1 to all meta objects and restores the speeds from rsx and
 * rsy.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class okrettopa1 : MonoBehaviour {
	
	public Joystick rotateJoystick;
	public Vector2 rotationSpeed = new Vector2(50, 25);
	public float damping = 3.0f;
	public float rotx;
	/// <summary>
	/// Base speeds are read directly from these fields, since Start copies nothing. The first frame
	/// off target replaces rotationSpeed with them.
	/// </summary>
	public float rsx = 100;
	public float rsy = 40;
	public GUISkin skin;
	
	public int dd=1;
	public int ka;
	public LayerMask mask;
	public bool avion=false;
	public Transform avio;
	
	
	// Use this for initialization
	void Start () {
		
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
		
		
		transform.Rotate(0.0f, movementVector.x, 0.0f, Space.World);
		
		
		
		
		
		if(avion==true)
		{
			
		float	fg=-rotateJoystick.position.x*40;
			
			Vector3 as0 = avio.localEulerAngles;
			as0.z = Mathf.Lerp(avio.localEulerAngles.z,fg+90,2*Time.deltaTime);
			avio.localEulerAngles = as0;
			
		}
		
		
		
		
		transform.Rotate(-movementVector.y, 0, 0);
		
		
		
		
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
					
					
					// Zeroing the speeds makes the next frame's movement zero. That frame fails
					// the moving test and falls through to the ease-back path, which restores the
					// speeds, so the lock engages on alternate frames while the stick is held.
					rotationSpeed.x=0;
					rotationSpeed.y=0;
					Quaternion targetRotation = Quaternion.LookRotation(hit.transform.position - transform.position);
					
					
					
					
					transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime*damping);
					
					
					
					
					
					if(rotateJoystick.position.x==-0.8f || rotateJoystick.position.x==0.8f || rotateJoystick.position.y==-0.8f || rotateJoystick.position.y==0.8f)
					{
						
						rotationSpeed.x=0;
						rotationSpeed.y=0;
						
						
					}
					
					
					return;
					
				}
			}
			
		}
		
		// Each angle moves 3·deltaTime of the way to 0 through LerpAngle, which takes the short
		// way round. For example, 350° heads up toward 360 rather than down.
		Vector3 as1 = transform.localEulerAngles;
		as1.x = Mathf.LerpAngle(transform.localEulerAngles.x,0,3*Time.deltaTime);
		transform.localEulerAngles = as1;
		
		
		
		Vector3 as2 = transform.localEulerAngles;
		as2.y = Mathf.LerpAngle(transform.localEulerAngles.y,0,3*Time.deltaTime);
		transform.localEulerAngles = as2;
		
		
		
		Vector3 as3 = transform.localEulerAngles;
		as3.z = Mathf.LerpAngle(transform.localEulerAngles.z,0,3*Time.deltaTime);
		transform.localEulerAngles = as3;
		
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
