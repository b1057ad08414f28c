/*
 * Turns this object from a virtual joystick each frame, yawing around world up and pitching
 * locally. It picks animation clips from the pitch and from flag fields that coroutines and
 * incoming messages set. A downward ray moves brtle from 0 to 1 near tagged ground. The GUI button
 * then sets 2 and starts gogo, which settles brtle at 3 or 4, and pushing the stick past 0.2
 * returns it to 0. A forward ray eases the aim toward a "meta" object and slows turning while on
 * it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class okrettopa : MonoBehaviour {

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
	public Animation anim;
	public Animation animled;
	public GameObject oro;
	public GameObject oroled;
	public Joystick pucka;
	int gm;
	public int jj=0;
	public float fg;
	public int mm;
	public GameObject cam;
	public int napa;

	public int brtle=0;
	public GameObject koske;
	public int inv=1;
	public int uuu;
	public int visslet=170;
	public int papa;


	void Awake(){
		rotateJoystick =GameObject.FindGameObjectWithTag("okret").GetComponent<Joystick>();
		if(GameObject.Find("joikoi")) pucka =GameObject.Find("joikoi").GetComponent<Joystick>();
		if(!cam) cam=GameObject.FindGameObjectWithTag("MainCamera");

	}

	// Use this for initialization
	void Start () {
		// A saved "inverse" of 0 gives 1 and anything else gives -1. inv flips the pitch direction
		// and which stick direction returns brtle to 0.
		if(PlayerPrefs.GetInt("inverse")==0) inv=1; else inv=-1;
		// Base speeds are copied from the inspector, because rotationSpeed itself is rewritten
		// every frame.
		rsx = rotationSpeed.x;

		rsy = rotationSpeed.y;
		anim=oro.GetComponent<Animation>();
		if(oroled) animled=oroled.GetComponent<Animation>();
	
	}


	IEnumerator stop()
	
	{
		
		ka=1;
		yield return new WaitForSeconds (0.1f);
		
		dd=0;
		
		
	}


	IEnumerator pad()
	
	{
		
		papa=1;
		yield return new WaitForSeconds(1);
		papa=0;		
		
		
	}


	// Update is called once per frame
	void Update () {

		
		Vector3 pp= transform.eulerAngles;
		pp.z=0;
		transform.eulerAngles=pp;

		// Degrees for this frame. For example, stick x 0.5 at speed 50 over 0.02 s yaws 0.5°. The
		// speeds used here are the ones left at the end of the previous frame.
		Vector2	movementVector = rotateJoystick.position;
		movementVector.x *= rotationSpeed.x;
		movementVector.y *= rotationSpeed.y;
		movementVector *= Time.deltaTime;
		if(dd == 0)
			
		{movementVector.x=0;	
			movementVector.y=0;
			dd=1;}
		
		
		
		if(papa==1)
			
		{
			transform.Rotate(-90*Time.deltaTime,0,0);
			transform.LookAt(GameObject.Find("visoko").transform);

		}


		// eulerAngles.x reports a nose raised 20° as 340, so above 250 counts as nose up, 25 to
		// 250 as nose down, and the rest as level. On mobile the camera also gets the matching
		// message.
		if(gm==0)


		if(transform.eulerAngles.x>250)

		{

			anim.CrossFade("let");
			if(oroled) animled.CrossFade("let");
		


				if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) cam.SendMessage("plusy");



		}
		else if(transform.eulerAngles.x>25 && transform.eulerAngles.x<250)


		{

				anim.CrossFade("spust");
				if(oroled) animled.CrossFade("spust");


				if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) cam.SendMessage("minusy");

		}
		else

		{

			anim.CrossFade("idle");		
			if(oroled) animled.CrossFade("idle");


			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) cam.SendMessage("nulay");

		}

		// The fire check passes when pucka is off centre by more than 0.01 on either axis, or the
		// left mouse button is down on a non-mobile platform. It sets gm and starts la, and while
		// gm is 1 the pitch clips above are skipped and napad plays.
		if(gm==0)	


			if(pucka.position.x>0.01f || pucka.position.x<-0.01f|| pucka.position.y>0.01f || pucka.position.y<-0.01f|| Input.GetMouseButton(0) && Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)


			{gm=1;

				StartCoroutine( la());


				}





		if(gm==1)	
			
			
		{
			
			anim.CrossFade("napad");	
			if(oroled) animled.CrossFade("napad");
		}




		if(napa==1)	
			
			
		{			anim.CrossFade("napad");	
			if(oroled) animled.CrossFade("napad");
		}





		if(jj==1)	

			{


			anim.CrossFade("zemlja");	
			if(oroled) animled.CrossFade("zemlja");
			gameObject.SendMessage("zemlja");		


			}





		if(brtle==2)		
			
		{


			cam.SendMessage("minusy");


			anim.CrossFade("zemlja");		

			if(oroled) animled.CrossFade("zemlja");
		}




		if(brtle==3)		
			
		{

			cam.SendMessage("minusy");


			anim.CrossFade("idledole");

			if(oroled) animled.CrossFade("idledole");

			koske.active=false;
			GetComponent<AudioSource>().Stop();
		}


		if(brtle==4)		
			
		{

			cam.SendMessage("minusy");

			anim.CrossFade("jede");		

			if(oroled) animled.CrossFade("jede");

			koske.active=true;

		}






		if(inv==1)
			if(rotateJoystick.position.y>0.2f)			
		{


			jj=0;

			GetComponent<AudioSource>().Stop();
			
			gameObject.SendMessage("let");		
			
			gameObject.SendMessage("polet");

			
			brtle=0;
			
						koske.active=false;
			
			
			
		}



		if(inv==-1)
			if(rotateJoystick.position.y<-0.2f)			
		{
			
			
			jj=0;
			
			GetComponent<AudioSource>().Stop();
			
			gameObject.SendMessage("let");		
			
			gameObject.SendMessage("polet");
			
			
			brtle=0;
			
			
			koske.active=false;
			
			
			
		}


			if(mm==1)

				{anim.CrossFade("pad");


				}


		if(Mathf.Abs(rotateJoystick.position.x)>Mathf.Abs(rotateJoystick.position.y)*2)
			{
				rotationSpeed.y=rsy/6;


			}

		if(2*Mathf.Abs(rotateJoystick.position.x)<Mathf.Abs(rotateJoystick.position.y))
		{
			rotationSpeed.x=rsx/6;


		}

		
		transform.Rotate(0.0f, movementVector.x, 0.0f, Space.World);

		
	
		// Banks avio toward 90 minus 70 times stick x. For example, x of 1 gives 20° and a centred
		// stick gives 90°. The bank stays frozen once brtle reaches 2.
		if(avion==true)
		{
			
			fg=-rotateJoystick.position.x*70;
		

				if(brtle<2)
				{

			Vector3 as1 = avio.localEulerAngles;
			as1.z = Mathf.Lerp(avio.localEulerAngles.z,fg+90,2*Time.deltaTime);
			avio.localEulerAngles = as1;


				}

		}


		
		transform.Rotate(-movementVector.y*inv, 0, 0);
		



		// Only a tle or tereni hit closer than visslet enters state 1, and only from 0. Any hit at
		// visslet or beyond resets to 0, and no hit within 400 leaves brtle as is. For example,
		// with visslet 170, ground at 120 gives 1 and ground at 200 gives 0.
		RaycastHit hit1 = new RaycastHit();
		Ray	ray1 = new Ray( transform.position, -Vector3.up);
		
			 if (Physics.Raycast(ray1, out hit1, 400))
			{   

				if(hit1.transform.tag=="tle" || hit1.transform.tag=="tereni")
				if(brtle ==0)
					if(hit1.distance<visslet)
		{
						brtle=1;
		}
		
				if(hit1.distance>=visslet)
		{
					brtle=0;
					

		}

		}
		
		
		
		RaycastHit hit = new RaycastHit();
		Ray ray = new Ray( transform.position, transform.forward);
		
		
		  GameObject[] oj = GameObject.FindGameObjectsWithTag("meta");
		
			// Assist runs only while a meta object is in the masked ray and the stick moves this
			// frame. Other targets get promena and turning drops to two thirds, for example 50 to
			// 33.3.
			if (Physics.Raycast(ray, out hit, 2000,mask.value) && hit.transform.tag=="meta"
				&& (movementVector.x>0.01f || movementVector.y>0.01f || movementVector.x<-0.01f || movementVector.y<-0.01f))
			{   

					foreach(GameObject gg in oj)
						if(gg.transform!=hit.transform)
							gg.SendMessage("promena");


						rotationSpeed.x=rsx*2/3;
						rotationSpeed.y=rsy*2/3;
						Quaternion targetRotation = Quaternion.LookRotation(hit.transform.position - transform.position);
						ugao=Quaternion.Angle(transform.rotation,targetRotation);

						// ugao1 holds the gap left after the last assisted frame. Slerp runs only
						// while the gap has shrunk since then or is under 2°.
						if(ugao1>ugao || ugao<2)
						transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime*damping);
						

						ugao1=Quaternion.Angle(transform.rotation,targetRotation);
						

						if(rotateJoystick.position.x==-0.8f || rotateJoystick.position.x==0.8f || rotateJoystick.position.y==-0.8f || rotateJoystick.position.y==0.8f)
						{
							
							rotationSpeed.x=rsx;
							rotationSpeed.y=rsy;
							
							
						}

			}
			else
			{

			// When not on a target, every meta object with a collider gets promena1 and full speed
			// returns.
			foreach(GameObject gg in oj)
				if(gg.GetComponent<Collider>())
					gg.SendMessage("promena1");

						rotationSpeed.x=rsx;
						rotationSpeed.y=rsy;

			}



		// On an unmasked hit within 150, pushing the stick up triples vertical speed for the next
		// frame, since nothing later in this frame resets it.
		if(Physics.Raycast(ray, out hit, 150))
			{

			if(rotateJoystick.position.y>0)
			rotationSpeed.y=3*rsy;

		}

	}


	IEnumerator la()
		
		
	{
		
		
		yield return new WaitForSeconds(0.9f);		
		
		gm=0;
		
	}	
	
	
	
	IEnumerator nap()
		
		
	{
		
		napa=1;
		yield return new WaitForSeconds(1.2f);		
		
		napa=0;
		
	}




	void gnez()

	{

		jj=1;

	}



	void napustanje()

	{

		jj=0;
		brtle=0;



			}





		/// <summary>
		/// After 1.5 s, uuu picks the counter: lov1.lov for 1, lov.avy for 0. A positive count
		/// gives brtle 4, plays audio, passes the count with klopklop, zeroes it and sends
		/// oraoklopa; otherwise brtle becomes 3, whatever brtle became during the wait. After 5.5 s
		/// more, state 4 drops to 3.
		/// </summary>
		IEnumerator gogo()


			{

				yield return new WaitForSeconds(1.5f);		
			
			if(uuu==1)
				
				{


					if(GetComponent<lov1>().lov>0)
					{


						brtle=4;

						GetComponent<AudioSource>().Play();	

						
						gameObject.SendMessage("klopklop",GetComponent<lov1>().lov);
						
						GetComponent<lov1>().lov=0;
						
						
						gameObject.SendMessage("oraoklopa");
						
						
						
					}
					else
					
				

					
					brtle=3;
			
				
				
		}
			

			if(uuu==0)
				
		{
			
					if(GetComponent<lov>().avy>0)
					{


						brtle=4;

						GetComponent<AudioSource>().Play();	

						gameObject.SendMessage("klopklop",GetComponent<lov>().avy);
						
						GetComponent<lov>().avy=0;
						
						
						gameObject.SendMessage("oraoklopa");


						
					}
					else
					
						
						
						brtle=3;
					
					

				
				
		}

			

			yield return new WaitForSeconds(5.5f);	
			if(brtle>2)
			brtle=3;
			





		}


	void OnGUI () 


				{
		
		GUI.skin=skin;
		
		
		

		// The button exists only in state 1, and switching to 2 removes it at once, so each entry
		// to state 1 starts gogo at most once.
		if(brtle==1)
			
		{
			
			if(GUI.Button(new Rect(Screen.width-Screen.height/6,5*Screen.height/18,Screen.height/6.3f,Screen.height/6.3f), string.Empty))
			{	
				
			gameObject.SendMessage("zemlj");
			
			gameObject.SendMessage("zemlj1");
				
				brtle=2;

				StartCoroutine( gogo());


				
			}
			
		}
		
	
		
		

	}
}
