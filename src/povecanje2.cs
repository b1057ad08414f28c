/*
 * Scales tagged objects every frame by their distance from this object, raised to an exponent, so
 * distant ones stay visible. Each group uses the rule scale = max(distance^exponent, ov), and some
 * groups also snap to ov when closer than a set threshold. The group tagged by the avion field,
 * the raspad group and "ava" use povec with threshold dis. Other "avion" objects scale their first
 * child with povec-0.01 and threshold 0.6. "pratnja" uses povecalo and has no threshold.
 * getUserInput gates all scaling, and pov and pov1 choose where poveca drifts.
 */
using UnityEngine;

public class povecanje2 : MonoBehaviour {
	
	public float b=500;
	public int and=1400;
	public float povec=0.5f;
	
	public string avion;
	public string raspad;
	

	public float poveca;
	public int ka;
	
	public float ov=1;
	public float dis=3;
	
	public float povecalo=0.51f;
	
	public GameObject oroko;

	public int mult;
	
	public bool getUserInput=true;
	
    public void SetEnableUserInput (bool enableInput) {
			getUserInput = enableInput;
	}
	void Start()
	{
		mult=PlayerPrefs.GetInt("multip");
		
		// poveca is seeded from povec before the "vreal" cut below, so it starts 0.06 above the
		// reduced target.
		poveca=povec+0.105f;
		
		if(PlayerPrefs.GetInt("vreal")>0)
		povec-=0.06f;
	}
	
	void Update () {
		// With ka 0 (pov) poveca eases toward povec+0.105, and with ka 1 (pov1) toward povec,
		// closing half the gap per second scaled by deltaTime.
		if(ka==0)
		poveca=Mathf.Lerp(poveca, povec+0.105f,  0.5f*Time.deltaTime);
		else 
		poveca=Mathf.Lerp(poveca, povec,  0.5f*Time.deltaTime);
		if(getUserInput==true){
		GameObject[] a=GameObject.FindGameObjectsWithTag(avion);
		
		for(var i=0;i<a.Length;i++)
			{
			var c=(transform.position-a[i].transform.position).magnitude;
			// With povec 0.5, an object 400 away scales to 20, and with the 0.44 "vreal" exponent
			// to about 14. At distance 2 the result, 1.41, is replaced by ov because 2 is below
			// dis.
			b=Mathf.Pow(c,povec);
			var d=b;
			if(d<ov)d=ov;
			if(c<dis)d=ov;
			a[i].transform.localScale=new Vector3(d,d,d);
			}
			
			if(GameObject.FindGameObjectWithTag(raspad))
			{
			var al=GameObject.FindGameObjectsWithTag(raspad);
			
		
		for(var z=0;z<al.Length;z++)
			{
			var x=(transform.position-al[z].transform.position).magnitude;
			var y=Mathf.Pow(x,povec);
			var k=y;
			if(k<ov)k=ov;
			if(x<dis)k=ov;
			al[z].transform.localScale=new Vector3(k,k,k);
			}
			}
			
			if(GameObject.FindGameObjectWithTag("ava"))
			{
			var ala=GameObject.FindGameObjectsWithTag("ava");
			
		
		for(var zz=0;zz<ala.Length;zz++)
			{
			var xx=(transform.position-ala[zz].transform.position).magnitude;
			var yy=Mathf.Pow(xx,povec);
			var kk=yy;
			if(kk<ov)kk=ov;
			if(xx<dis)kk=ov;
			ala[zz].transform.localScale=new Vector3(kk,kk,kk);
			}
			}
			
			if(GameObject.FindGameObjectWithTag("avion"))
			{
			var als=GameObject.FindGameObjectsWithTag("avion");
			
		
		for(var zs=0;zs<als.Length;zs++)
			{
			// This object is skipped so it never resizes itself. Only child 0 of each match is
			// scaled, so each one needs at least one child.
			if(als[zs]!=gameObject){
			var xs=(transform.position-als[zs].transform.position).magnitude;
			var ys=Mathf.Pow(xs,povec-0.01f);
			var ks=ys;
			if(ks<ov)ks=ov;
			if(xs<0.6f)ks=ov;
			als[zs].transform.GetChild(0).localScale=new Vector3(ks,ks,ks);
			}}
			}
			
			
				if(GameObject.FindGameObjectWithTag("pratnja"))
			{
			var pratm=GameObject.FindGameObjectsWithTag("pratnja");
			
		
		for(var z1=0;z1<pratm.Length;z1++)
		{
		// oroko is excluded from the distance scaling.
		if(pratm[z1]!=oroko)	{
			var x1=(transform.position-pratm[z1].transform.position).magnitude;
			var y1=Mathf.Pow(x1,povecalo);
			var k1=y1;
			if(k1<ov)k1=ov;
			
			
			pratm[z1].transform.localScale=new Vector3(k1,k1,k1);
		}
			}
			}
			
			
			}
			
		}
		
    public void pov()
	{
	ka=0;
	}
	
	public void pov1()
	{
	ka=1;
	}
}
