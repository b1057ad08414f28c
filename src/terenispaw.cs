/*
 * A terrain tile on a hexagonal grid. Start randomizes its facing, removes it if another tereni
 * object lies within 4000 units, and scales its height from the karta pixel under it. Start also
 * picks a material by height band and, after 0.1 s, sets ce to allow content spawning. Update
 * drops tiles beyond 34000 from the player and spawns six neighbours once within 14000, rearming
 * past 18000. Update also scatters trees and animals.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class terenispaw : MonoBehaviour {


	public Transform[]tereni;
	public Transform player;
	public GameObject teren;
	public int a;
	public int ce;
	public Transform drvo;
	public int broj;
	public int bro;
	
	
	public int broj5;
	public int bro5;
	public Transform[]zivotinja;
	public GameObject mes;

	public Texture2D karta;
	
	public Material[] materijali;
	
	public float sca = 5;
	public float scal = 5;

	public float x5;

	public string ime = "tr";
	
	
	
	public virtual IEnumerator  Start (){
	
		gameObject.name = ime;
	Texture2D kart = karta;	
	x5 = kart.width;	
	
		player = GameObject.FindGameObjectWithTag("avion").transform;

		a = 0;
		
		broj = Random.Range(5, 60);
		broj5 = Random.Range(5, 10);
		int okr = Random.Range(0, 6);
		
		Vector3 rot = transform.localEulerAngles;
		// okr of 0 to 5 gives a y rotation of 0, 60, up to 300 degrees.
		rot.y = okr*60;
		transform.localEulerAngles = rot;
		
		
			GameObject[] dupter = GameObject.FindGameObjectsWithTag("tereni");
	
		for (int i=0;i <dupter.Length; i++){

	   	// A tile within 4000 units counts as a duplicate, so this one destroys itself and stops
	   	// updating.
	   	if ((dupter[i].transform.position - transform.position).magnitude < 4000 )
	   	if (dupter[i] != gameObject)
		{ Destroy (gameObject); enabled = false; }
		
		}
	
	
	
		// The position maps to a pixel by dividing by size times sca and adding half the size,
		// centring the map on the origin: with a 512-wide map and sca 5, x=25600 gives 10+256=266.
		scal = kart.GetPixel((int)(transform.position.x/(kart.width * sca) + kart.width /2), (int)(transform.position.z/(kart.height * sca)+ kart.height /2)).a ;
		scal = 1- scal;
		Vector3 sc = transform.localScale;
		// Opaque pixels give low tiles: scal 0.5 makes the height 12000*0.5+500=6500.
		sc.y = 1200 * scal * 10 + 500;
		transform.localScale = sc;
		
		

			// Under 0.05 the tile is swapped for a teren instance at the same spot.
			if (scal < 0.05f){
	
			Destroy (gameObject);

			
			Instantiate(teren, transform.position , new Quaternion(0,0,0,0));
			
			}
			
			
				
		// Bands are below 0.3, 0.3 up to 0.7, and 0.7 or more, so materijali needs three entries.
		if ( materijali[2] ) 
		{	
			if (scal < 0.3f )
	
		mes.GetComponent<Renderer>().material = materijali[0];
		if (scal >= 0.3f && scal < 0.7f)		
		mes.GetComponent<Renderer>().material = materijali[1];		
		if (scal >= 0.7f )		
		mes.GetComponent<Renderer>().material = materijali[2];	
		}	
		
		
		
		
		
		
		yield return new WaitForSeconds(0.1f);
		ce = 1;
		
		}
	

	
	
	
	
	
	
	
	
	
	
	public virtual void  Update (){
	
	if ((transform.position - player.position).magnitude > 34000){
	
	Destroy(gameObject);
	
	}
	
	for (int i=0;i <tereni.Length; i++){
	
	if (a == 0){
	
	if ((transform.position - player.position).magnitude < 14000)
	
	if (tereni[5]){
	
	// The gap between 14000 and 18000 keeps this from toggling every frame; a repeat spawn of
	// neighbours is pruned by the 4000-unit check.
	a = 1;
	
	int northTile = Random.Range(0, 6);
	
	// Offsets (0,±19000) and (±19000·√3/2,±9500) all lie 19000 away: 16454²+9500² ≈ 19000², giving
	// six hex neighbours.
	Instantiate(tereni[northTile], transform.position + new Vector3( 0,0, 19000), new Quaternion(0,0,0,0));
	
	int northEastTile = Random.Range(0, 6);	

	Instantiate(tereni[northEastTile], transform.position + new Vector3( Mathf.Sqrt(3) * 19000/2, 0, 9500), new Quaternion(0,0,0,0));

	int southEastTile = Random.Range(0, 6);

    Instantiate(tereni[southEastTile], transform.position + new Vector3( Mathf.Sqrt(3) * 19000/2, 0, -9500), new Quaternion(0,0,0,0));

	int southTile = Random.Range(0, 6);

	Instantiate(tereni[southTile], transform.position + new Vector3( 0, 0, -19000), new Quaternion(0,0,0,0));

	int southWestTile = Random.Range(0, 6);

	Instantiate(tereni[southWestTile], transform.position + new Vector3( -Mathf.Sqrt(3) * 19000/2, 0, -9500), new Quaternion(0,0,0,0));
	
	int northWestTile = Random.Range(0, 6);

	Instantiate(tereni[northWestTile], transform.position + new Vector3( -Mathf.Sqrt(3) * 19000/2, 0, 9500), new Quaternion(0,0,0,0));
		
		}

	}	
	}
	

	
	if ((transform.position - player.position).magnitude > 18000)
	a = 0;



	if (drvo)
	if (bro < broj){
		if (ce == 1){
		
	bro++;
	var  x = Random.Range(-7000, 7000);
	var  z = Random.Range(-7000, 7000);
	
	// One tree is spawned per frame until broj (5 to 59) is reached, within ±7000 and 3800 up,
	// parented so it goes with the tile.
	Transform u = Instantiate(drvo, transform.position + new Vector3(x,3800, z),transform.rotation) as Transform;
	
	u.transform.parent = transform;
	
	}}
	
	
	
	// The body ignores h, so up to zivotinja.Length animals appear per frame, within 11000 of the
	// player, until broj5 (5 to 9).
	for (int h=0;h <zivotinja.Length; h++){
	
	if (zivotinja[0])
	if (bro5 < broj5)
	if ((transform.position - player.position).magnitude < 11000)
	if (ce == 1){
	
	bro5++;
	var  animal = Random.Range(0,zivotinja.Length);
	var  x = Random.Range(-7000, 7000);
	var  z = Random.Range(-7000, 7000);	
	
	Instantiate(zivotinja[animal], transform.position + new Vector3(x,3800, z),transform.rotation);
	
	}}
	
	}
	
	
}
