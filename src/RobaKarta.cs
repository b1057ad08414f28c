/*
 * Shows a pause map where the player places a target marker, and keeps the marker `sr` in step
 * with the player. Each frame `sr` follows the player's x/z position, scaled down by 512000, and
 * copies the player's yaw. A double tap in the lower-right screen corner sets `aa`, almost stops
 * time, removes any existing "cilji" object and starts `oo`, which later sets `xx`. Once both
 * flags are 1, the next tap spawns `cilji` and restores normal time. `OnGUI` draws `karta` while
 * `aa` is 1, and its X button cancels the map the same way.
 */
using UnityEngine;
using System.Collections;

public class robakarta : MonoBehaviour {
	public Texture2D kart;
	public Texture2D karta;
	public float scal = 5.5f;
	public Transform player;
	public float x = 1f;
	public float y = 1f;
	public float sca = 1f;
	public Transform sr;
	public float x5;
	public int aa;
	public Transform cilji;
	public int xx;
	void Start () {
		player = GameObject.FindGameObjectWithTag("avion").transform;
		x5=kart.width;
	}

	
	void Update () {
		
		// Reads the alpha of the `kart` pixel under the player; `GetPixel` needs the texture to be
		// readable.
		scal=kart.GetPixel((int)(player.position.x/(kart.width*sca)-kart.width/2),(int)(player.position.z/(kart.height*sca)-kart.height/2)).a;
		x=player.position.x/(kart.width*sca);
		y=player.position.z/(kart.height*sca);

Vector3 pos = sr.position;
// Example: a player at x = 256000 gives 256000/512000 - 0.5 = 0, so the world's 512000-unit span
// maps to -0.5..0.5.
pos.x=player.position.x/(512000)-0.5f;
sr.position = pos;
pos = sr.position;
pos.z=player.position.z/(512000)-0.5f;
sr.position = pos;
Vector3 ang = sr.localEulerAngles;
ang.y = player.localEulerAngles.y;
sr.localEulerAngles = ang;


		int i =0;
		while (i < Input.touchCount) {
			Touch touch;

			touch = Input.GetTouch(i);



			// `&&` binds tighter than `||`, so this is either a new multi-tap or right mouse plus
			// space; the nested checks then keep only touches in the right 25% and bottom 35% of
			// the screen.
			if(touch.phase == TouchPhase.Began && touch.tapCount >1 || Input.GetMouseButton(1) && Input.GetKeyDown("space"))
			{	if (!(touch.position.x <= 7.5f * Screen.width / 10))
					if (!(touch.position.y >= 3.5f * Screen.height / 10))
					{aa=1;
						// `WaitForSeconds` in `oo` runs on this scaled time, so its 0.001 s wait
						// lasts about one real second.
						Time.timeScale= 0.001f;
						GameObject po;
						po=GameObject.FindGameObjectWithTag("cilji");
						if(po) Destroy(po);
						StartCoroutine(oo());
					}}

			if(aa==1 && xx==1)if( touch.tapCount>0 || Input.GetMouseButton(1) && Input.GetKeyDown("space"))
			{
				GameObject po;
				po=GameObject.FindGameObjectWithTag("cilji");
				if(po) Destroy(po);
				aa=0;
						// The map height covers 512000 world units and its left edge sits near
						// `Screen.width/4`. Example: mouse at (Screen.width/4, Screen.height/2)
						// spawns at x 0, z 256000, height 3000.
						Instantiate(cilji, new Vector3((Input.mousePosition.x-Screen.width/4)*512000/Screen.height, 3000, Input.mousePosition.y*512000/Screen.height	),transform.rotation);
				xx=0;
				Time.timeScale=1;
				}
			
			i++;

		}

	}
	
	public IEnumerator oo()
	{
		yield return new WaitForSeconds(0.001f);
		xx=1;
		}
	
	void OnGUI () 
	{
		
		if(aa==1)GUI.DrawTexture(new Rect(Screen.width/2 - Screen.height/ 2,0,Screen.height ,Screen.height),karta);
		if(aa==1){
			if(GUI.Button(new Rect(Screen.width/2 + Screen.height/ 2,0,Screen.height/12,Screen.height/12),"X"))
			{	aa=0;
				xx=0;
				Time.timeScale=1;
				GameObject po;
				po=GameObject.FindGameObjectWithTag("cilji");
				if(po) Destroy(po);
			}
			
		}
	}
}
