/*
 * Shows a full-screen overlay with a window offering four packs while the "main" object is hidden.
 * The window appears only after kupiti sets jo to 1. Choosing a pack stores its number 1–4 under
 * "pack", hides this object, activates kupm and sends it "kupiti", then shows main again. The X
 * button closes without a choice.
 */
using UnityEngine;

[System.Serializable]
public class kupiovin : MonoBehaviour {
	public Rect windowRect;
	public GUISkin skin;
	public int jo;
	public Texture texmala;
	public Texture texsred;
	public Texture texvel;
	public Texture texeks;
	public GameObject kupm;
	public GameObject kups;
	public GameObject kupv;
	public GameObject main;
	public GameObject contr;
	public Texture poluprovidna;


	
	void Awake() {
		windowRect = new Rect(Screen.width/12 ,  1*Screen.height/4 , 10*Screen.width/12 , 2*Screen.height/4);
		// main is also hidden again on every OnGUI call, so it stays hidden for as long as this
		// object is active.
		main.active = false;
	}
	
	

	public void kupiti(){
		// jo works as a flag that OnGUI checks before it draws the window.
		jo = 1;
	}

	void OnGUI() {
		main.active = false;
		GUI.skin = skin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), poluprovidna);

		if(jo == 1)
		windowRect = GUI.Window(0 , windowRect , DoMyWindow , " PACKS!!!");
	}
	
	public void DoMyWindow(int windowID) {
		GUI.BringWindowToFront(0);
		// These sizes are written into the shared skin, so they must be set before the controls
		// that use them. Below, they are lowered to one twelfth for the pack buttons.
		skin.button.fontSize = (int)(windowRect.height/8);
		skin.label.fontSize = (int)(windowRect.height/8);

		
		if(GUI.Button(new Rect(windowRect.width - windowRect.height/6 , 1*windowRect.height/150 , windowRect.height/6 , windowRect.height/6), "X")){
			gameObject.active = false;
			main.active = true;
		}

		skin.label.fontSize = (int)(windowRect.height/12);
		skin.button.fontSize = (int)(windowRect.height/12);



		// Each pack button is a square with a side of half the window height. a is the gap that
		// fits five equal gaps around four squares. For example, a 800×300 window gives squares of
		// 150 and a=(800−600)/5=40, which puts the squares at x = 40, 230, 420 and 610.
		float a = (windowRect.width -4*windowRect.height/2)/5;
		
		
		if(GUI.Button(new Rect(a , 1.5f*windowRect.height/7 , windowRect.height/2 , windowRect.height/2), "Small pack")){
			PlayerPrefs.SetInt("pack" , 1);
			gameObject.active = false;
			kupm.active = true;
			kupm.SendMessage("kupiti");
			main.active = true;
		}
		// Each texture is drawn after its button on the same rectangle, so the image appears over
		// the button.
		GUI.DrawTexture(new Rect(a , 1.5f*windowRect.height/7 , windowRect.height/2 , windowRect.height/2), texmala);
		
		
		if(GUI.Button(new Rect(2*a+2*windowRect.height/4, 1.5f*windowRect.height/7 , windowRect.height/2 , windowRect.height/2), "Big pack")){
			PlayerPrefs.SetInt("pack" , 2);
			gameObject.SetActive(false);
			kupm.active = true;
			kupm.SendMessage("kupiti");
			main.active = true;
		}
		GUI.DrawTexture(new Rect(2*a+2*windowRect.height/4, 1.5f*windowRect.height/7 , windowRect.height/2 , windowRect.height/2), texsred);
		
		
		
		if(GUI.Button(new Rect(3*a+4*windowRect.height/4 , 1.5f*windowRect.height/7 , 1*windowRect.height/2 , windowRect.height/2), "Large pack")){
			PlayerPrefs.SetInt("pack" , 3);
			gameObject.SetActive(false);
			kupm.active = true;
			kupm.SendMessage("kupiti");
			main.active = true;
		}
		GUI.DrawTexture(new Rect(3*a+4*windowRect.height/4, 1.5f*windowRect.height/7 , windowRect.height/2 , windowRect.height/2), texvel);
		
		
		if(GUI.Button(new Rect(4*a+6*windowRect.height/4 , 1.5f*windowRect.height/7 , 1*windowRect.height/2, windowRect.height/2), "Extra pack")){
			PlayerPrefs.SetInt("pack" , 4);
			gameObject.SetActive(false);
			kupm.active = true;
			kupm.SendMessage("kupiti");
			main.active = true;
		}
		GUI.DrawTexture(new Rect(4*a+6*windowRect.height/4, 1.5f*windowRect.height/7 , windowRect.height/2 , windowRect.height/2), texeks);

	}

}
