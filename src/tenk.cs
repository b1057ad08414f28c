/*
 * Drives a tank from a joystick. The stick's vertical axis moves it forward or back, and the
 * horizontal axis turns the hull. Off Android, the right mouse button or any deflection moves it
 * forward. While it moves, exhaust particles emit and the track textures scroll. Speed is 0 while
 * any object tagged avion exists, otherwise 60. A nonzero g stops both driving and turret easing.
 * udar subtracts 50 health and ends the level at zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]


public class tenk : MonoBehaviour {

	public  float brz = 14;
	public Transform dim;
	public Transform dim1;
	
	
	
	public GameObject gusenice;
	
	public  Joystick rotateJoystick;
	public float offset = 0.1f;
	
	


public Vector2 rotationSpeed = new Vector2( 50, 25 );
	
	public GameObject kupola;
	
	public GameObject camcup;
	public GameObject cam;
	
	public int g;
	public int a;
	
	

	
	public int zivot = 20;
	

		// Use this for initialization
		public virtual void  Start (){
		

		}
		
		// Update is called once per frame
		public virtual void  Update (){
	
		
		
		
		

		if (GameObject.FindGameObjectWithTag("avion")){
			brz = 0;
		}
		else
			brz = 60;
		
		
		
		// a becomes -1, 0 or 1 with a ±0.2 dead zone, and the second test overrides the first when
		// y exceeds 0.2.
		if (rotateJoystick.position.y < -0.2f)
		a = -1;
		else
		a = 0;
		
		if (rotateJoystick.position.y > 0.2f)
		a = 1;
		
		
	
		// Actual rotation is framerate dependent
		var  diff = rotateJoystick.position;
		diff.x *= rotationSpeed.x;
		diff.y *= rotationSpeed.y;
		// With x at 1 at 60 fps, the hull turns 50/60 ≈ 0.83 degrees this frame; diff.y is not
		// applied.
		diff *= Time.deltaTime;
		
		
		if ((Input.GetMouseButton(1) && Application.platform != RuntimePlatform.Android || a != 0) && g == 0) 
		{
		
		
		if (Application.platform != RuntimePlatform.Android)
			a = 1;
		
		
		transform.Translate(0,0,a*brz*Time.deltaTime);
		
		
		dim.GetComponent<ParticleEmitter>().minEmission = 60;
		dim.GetComponent<ParticleEmitter>().maxEmission = 80;
		if (dim1){
		
		dim1.GetComponent<ParticleEmitter>().minEmission = 60;
		dim1.GetComponent<ParticleEmitter>().maxEmission = 80;
		
		}
			
			// The offset follows Time.time, so the tracks scroll at offset units per second while
			// moving, with the main and bump maps kept aligned.
			gusenice.GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", new Vector2(0, offset * Time.time));
			gusenice.GetComponent<Renderer>().material.SetTextureOffset ("_BumpMap", new Vector2(0, offset * Time.time));
		}
		else 
		{
		dim.GetComponent<ParticleEmitter>().minEmission = 0;
		dim.GetComponent<ParticleEmitter>().maxEmission = 0;
		
		if (dim1){
		
		dim1.GetComponent<ParticleEmitter>().minEmission = 0;
		dim1.GetComponent<ParticleEmitter>().maxEmission = 0;
		
		}		
	
	
		}
		
		transform.Rotate(0, diff.x, 0, Space.World);
		
		
		
		if (g == 0){ // rotacija kupole
		Vector3 k = kupola.transform.localEulerAngles;
		// Each turret axis moves deltaTime of the way to 0, about 1.7% per frame at 60 fps, on the
		// raw 0 to 360 angle.
		k.x = Mathf.Lerp(kupola.transform.localEulerAngles.x, 0, Time.deltaTime);
		kupola.transform.localEulerAngles = k; 
		
		Vector3 h = kupola.transform.localEulerAngles;
		h.y = Mathf.Lerp(kupola.transform.localEulerAngles.y, 0, Time.deltaTime);
		kupola.transform.localEulerAngles = h; 
		
		Vector3 y = kupola.transform.localEulerAngles;
		y.z = Mathf.Lerp(kupola.transform.localEulerAngles.z, 0, Time.deltaTime);
		kupola.transform.localEulerAngles = y; 
		}
	
	
	}
	public virtual IEnumerator  udar (){
	
		

	
	zivot -= 50;
	// Starting from 20, one call leaves -30, so the first hit ends the game.
	if (zivot <= 0){
	Time.timeScale = 0.1f;
	GameObject.Find("spawn").SendMessage("kraj");
	// At timeScale 0.1 this scaled 0.6 s wait lasts about 6 real seconds before pocetak loads.
	yield return new WaitForSeconds(0.6f);
	Application.LoadLevel("pocetak");
	}
	
	
	}
	
	public virtual void  brojac (int df){
	}
	
	public virtual void  OnGUI (){
	
	}
	
}
