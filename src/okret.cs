/*
 * Android flight steering. Tilt, or the input axes in vreal mode, pitches and rolls the model d,
 * yaws this transform and sets the engine sound pitch. Start reads preferences, waits 3 seconds,
 * then activates radra and avio and turns on the gyroscope when there is one. Gyro rate then adds
 * extra yaw, with its sums reset every 3 seconds.
 */
using UnityEngine;
using System.Collections;

public class okret : MonoBehaviour {
	 public float speed = 440;
	 public float gore=1700;
	 public Transform d;
	 public float damping =  6;
	 public float hor=12;
	 private int g;
	 private int n;
	 public int a;
	 public GameObject radra;
	 public GameObject avio;
	 public string tar;
	 public int inv=1;
	 public int vreal;
	 public float vgor;      
	 public float zz;
	 public float zz1;
	 public float yy1=-1;
	 public float yy2=-1;
	 public float zz2;
	  public int gr;
	  public float cvreal;
	  public int tac;
	  public float c;
	  public float k;
	  public int gir ;
	  public float girka;
	  public float girky;
	  public float giry=10;
	  public int girplus;
	  public float tims;
	  public float vy;
	  public float hx;
	  public Quaternion currentHealth;
	  public bool getUserInput = true;
 /// <summary>
 /// While this is false, Update only records the rotation.
 /// </summary>
 public void SetEnableUserInput( bool enableInput) {
		getUserInput = enableInput;
	}
	void Awake(){
	
	}
	 IEnumerator Start() {
	
	vreal=PlayerPrefs.GetInt("vreal");
		
		if(vreal==1)cvreal=0.25f;
		
		if(PlayerPrefs.GetInt("inverse")==1)inv=-1;
		// CONTROLES 1 to 7 uses integer division. For example, 4 gives gore 1400+1200/6=1600 and
		// speed 280+540/6=370.
		gore=1400+400*(PlayerPrefs.GetInt("CONTROLES")-1)/6;
		speed=280+180*(PlayerPrefs.GetInt("CONTROLES")-1)/6;

		
		yield return new WaitForSeconds (3);
		radra.active=true;
		avio.active=true;
		if(SystemInfo.supportsGyroscope)
		{
			gir=5;
			girka=0;
			Input.gyro.enabled = true;
			tims=Time.time;
		}
	}
		
	void Update() {
		
		currentHealth = this.transform.rotation;
		if(getUserInput ==true){
		if(( Application.platform == RuntimePlatform.Android)){
	if(vreal==1){
	float hhh1 = Input.GetAxis("Horizontal");
	float vvv1 = Input.GetAxis("Vertical");
	vy=Mathf.Lerp(vy,hhh1,2*Time.deltaTime);
	hx=Mathf.Lerp(hx,vvv1,2*Time.deltaTime);
	// Once an axis has moved, tac stays 1 and the axes replace the accelerometer for steering.
	if(hx!=0||vy!=0)if(tac==0)tac=1;
	}
	else{hx=0;vy=0;
		}
	
		
		zz=Input.acceleration.z;
		float yy = Input.acceleration.y;
		float xx = Input.acceleration.x;
		// Sets the neutral forward tilt zz1 once, while zz1 is still 0, when |x|+|y| passes 0.985.
		if(Mathf.Abs(yy)+Mathf.Abs(xx)>0.985f&&zz1==0){
			yy2=yy;
		zz1=zz;
		}
		if(tac==0)c=-zz1+zz;
			else c=-vy/2;
		float v3T; 
		if(tac==0)v3T=Input.acceleration.x;else v3T=-hx/2;
		
	if(c>0)g=-1;else g=1;
		// The pitch input is squared and capped at 0.048, and its sign comes from g. For example,
		// c 0.1 gives 0.01, and with gore 1600 the target is -16 degrees.
		float cccc=c*c;
		if(cccc>0.048f)cccc=0.048f;
		k=-v3T;
		if(k>0)n=1;else n=-1;
	
		float kkkk=k*k;
		if(kkkk>0.1f)kkkk=0.1f;
		// Both squared inputs also raise the engine pitch, with stronger gains when "avion" is 0.
		if(PlayerPrefs.GetInt("avion")==0)GetComponent<AudioSource>().pitch =0.8f+cccc*15+kkkk*10;
		else GetComponent<AudioSource>().pitch =0.4f+cccc*2+kkkk;
		float an;
		
		an  = Mathf.LerpAngle(d.eulerAngles.x, inv*gore*cccc*g, Time.deltaTime * damping);
		Vector3 v3 = d.eulerAngles;
    		v3.x = an;
    		d.eulerAngles = v3;
		float tic;
		// Roll follows 170 times the sideways input, clamped to ±70 degrees.
		tic=(170*k);
		tic=Mathf.Clamp(tic,-70,70);
		float RollAngleZ  = Mathf.LerpAngle(d.eulerAngles.z, tic,2*Time.deltaTime * damping);
		v3 = d.eulerAngles;
    		v3.z = RollAngleZ;
    	
    		d.eulerAngles = v3;
    		v3T *= Time.deltaTime;
   		
  		this.transform.Rotate(  0, speed * v3T, 0 );
  		
  		if(gir==5)
  		{
  			// girka is summed before the check and girky after it, so the test compares the
  			// running rate sum with and without this frame's value.
  			girka+=Input.gyro.rotationRateUnbiased.y;
  		if(Mathf.Abs(girka) > Mathf.Abs(girky))
  			{
  			this.transform.Rotate(  0, Input.gyro.rotationRateUnbiased.y * giry * Time.deltaTime, 0 );
  			
  			}
  			girky+=Input.gyro.rotationRateUnbiased.y;
  			if(Time.time>tims+3)
  			{
  			tims=Time.time;
  			girka=0;
  			girky=0;
  			}
  		}
  	
		}
		}
	}
	
	/// <summary>
	/// Sets girka to 1 after one second.
	/// </summary>
	public IEnumerator girm(){
	yield return new WaitForSeconds (1);
	girka=1;
	}
}
