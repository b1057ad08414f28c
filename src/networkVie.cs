/*
 * Sets up one networked player through the legacy NetworkView. Copies owned by another peer have
 * their control, camera and steering components switched off. The owner gives itself a numbered
 * name, broadcasts it, and points the scene camera at poz. Animation states set through ani are
 * sent to the other peers only when they change, and the [RPC] handlers cross-fade the child
 * "avav/oror" animation.
 */
using UnityEngine;

public class networkVie : MonoBehaviour {
	public string taga;
	public Transform poz;
	public string nam;
	public int a;
	public GameObject kamenko;
	public int imran;
	public int beba;
	public int boba;
	public int zivot;
	public int poeni;
	public GameObject joi;

	public networkVie(){
		taga="Player";
		imran=1;
		// Starting at 20 makes the first state, 0, count as a change and be sent.
		boba=20;
		zivot=100;
	 }
	 void Awake() {
	if(!GetComponent<NetworkView>().isMine){
	(GetComponent(typeof(lov)) as lov).enabled = false;
	(GetComponent(typeof(okret1)) as okret1).enabled = false; 
	(GetComponent(typeof(okrettopa)) as okrettopa).enabled = false;
	(GetComponent(typeof(povecanje2)) as povecanje2).enabled = false;
GetComponent<NewBehaviourScript22>().enabled = false;
(GetComponent(typeof(biranjeokr1)) as biranjeokr1).enabled = false;
}else{
	// Random.Range with ints excludes the maximum, so the number runs from 0 to 34555.
	imran=Random.Range(0,34556);
	name = nam + imran.ToString("f0");
	// OthersBuffered makes peers that join later also receive the name.
	GetComponent<NetworkView>().RPC("forward", RPCMode.OthersBuffered, name);
int pomoc=Random.Range(0, 200);
GameObject camera = GameObject.Find("Camera");
(camera.GetComponent(typeof(SmoothFollow1)) as SmoothFollow1).target=poz.transform;
(camera.GetComponent(typeof(cameravr)) as cameravr).follow=poz.transform;
	camera.SendMessage("vivi");
		}
	}
	public void ani(int amount)
	{
	beba=amount;
	}
	/// <summary>
	/// Health and score change only locally, with no RPC.
	/// </summary>
	public void udarnet(int amo)
	{
	zivot-=amo;
	}
	public void hvatanjenet(int amo)
	{
	poeni+=amo;
	}
	 void Update() {
	
// For example, ani(2) sends spust once, records 2 in boba, and parks beba at 15. A repeated ani(2)
// sends nothing.
if(beba==0&&boba!=0){
				boba=beba;
				GetComponent<NetworkView>().RPC("idl",RPCMode.Others,beba);
				beba=15;
				}
if(beba==1&&boba!=1){
				boba=beba;
				GetComponent<NetworkView>().RPC("lek",RPCMode.Others,beba);
				beba=15;
				}
if(beba==2&&boba!=2){
				boba=beba;
				GetComponent<NetworkView>().RPC("spust",RPCMode.Others,beba);
				beba=15;
				}
if(beba==3&&boba!=3){
				boba=beba;
				GetComponent<NetworkView>().RPC("napad",RPCMode.Others,beba);
				beba=15;
				}
	}

[RPC]
public void forward(string tekst)
{
name = tekst;
}
[RPC]
public void idl(int roba)
{
GameObject go = gameObject;
	GameObject obj1 = go.transform.FindChild("avav/oror").gameObject;
	if (go)
		
		obj1.GetComponent<Animation>().CrossFade("idle");
}
[RPC]
public void lek(int am)
{
// Looks the object up by the name that forward gave to every copy.
GameObject go = GameObject.Find(gameObject.name);
	GameObject obj1 = go.transform.FindChild("avav/oror").gameObject;
	if (go)
			
		
		obj1.GetComponent<Animation>().CrossFade("let");
}
[RPC]
public void spust(int an)
{
GameObject go = GameObject.Find(gameObject.name);
	GameObject obj1 = go.transform.FindChild("avav/oror").gameObject;
	if (go)
			
		
		obj1.GetComponent<Animation>().CrossFade("spust");
}
[RPC]
public void napad(int an)
{
GameObject go = GameObject.Find(gameObject.name);
	GameObject obj1 = go.transform.FindChild("avav/oror").gameObject;
	if (go)
			
		obj1.GetComponent<Animation>().CrossFade("napad");
}	
}
