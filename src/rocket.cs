/*
 * Fires rockets while the joystick is pushed or the right mouse button is held (right mouse is
 * ignored on Android). Each shot spends one rocket from `a` and launches `raket` from the first
 * pylon still active, checking `raketa3`, `raketa2`, `raketa1`, then `raketa`. It then hides that
 * pylon.
 */
using UnityEngine;
using System.Collections;

public class rocket : MonoBehaviour {	
	public Transform raket;
	public int a = 0;//viska raketa
	public GameObject raketa;
	public GameObject raketa1;
	public GameObject raketa2;
	public GameObject raketa3;
	public GUISkin skin;
	public int b=0;
	public Transform avion;
	public int rastoj = 8000;
	public LayerMask mask;
	public float damping = 1f;
	public Joystick pucka1;
	public GameObject joi;
	
	void Start () {
	}
	void OnGUI(){

		bool ne =true;		
		GUI.skin=skin;
		
		// `OnGUI` can run several times per frame, so `b` holds back further shots until `re`
		// clears it after 0.5 s.
		if(a>0 && b==0)
			if(pucka1.position.x>0.01f || pucka1.position.x<-0.01f || pucka1.position.y>0.01f  || pucka1.position.y<-0.01f || Input.GetMouseButton(1) && Application.platform!=RuntimePlatform.Android )
		{
			
			b=1;
			StartCoroutine(re());
			a=a-1;
			// Once the last rocket is spent, `joi` is told via "prom1"; `raketaa` later sends
			// "prom" when rockets are added.
			if(a<1) joi.SendMessage("prom1");
			gameObject.SendMessage("ispala");
			if(raketa3.active==ne)
			{
				Instantiate(raket, raketa3.transform.position, transform.rotation);
				raketa3.active=false;
				
			}
			
			
			else if(raketa2.active==ne)
			{
				Instantiate(raket, raketa2.transform.position, transform.rotation);
				raketa2.active=false;
				
				
			}
			
			
			else if(raketa2.active==false && raketa1.active ==ne)
			{
				Instantiate(raket, raketa1.transform.position, transform.rotation);
				raketa1.active=false;
				
				
			}

			
			
			else if(raketa2.active==false && raketa1.active ==false)
			{
				Instantiate(raket, raketa.transform.position, transform.rotation);
				raketa.active=false;
				
				
			}
			

			
		}
	}
	
	public IEnumerator re()
	{
		yield return new WaitForSeconds(0.5f);
		b=0;
		
	}
	public void raketaa(int bb)
	{
		joi.SendMessage("prom");
		a = a + bb;
		}
}
