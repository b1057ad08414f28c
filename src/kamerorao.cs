/*
 * Lets the player double-tap an object to make MouseOrbit1 orbit it and show its name as a
 * shadowed title, with two buttons that load scenes.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class kamerorao : MonoBehaviour
{
    public GUISkin skin;
public GUISkin ski;
public int a;
public string nam="EAGLE";
public Texture tk;

 public void Start () {
}
public void Update (){
 for (int i = 0; i < Input.touchCount; ++i)
        {
           Touch touch=new Touch();
           touch = Input.GetTouch(i);
            
           
           if( touch.phase == TouchPhase.Began  )  
          {
              // Only a touch that begins with tapCount above 1 counts, so a single tap does
              // nothing.
              if( touch.tapCount > 1 )
            {
               // Find Hit Coordinate using
                   // Touch Coordinates
                   RaycastHit destination;       
                   Ray ray=Camera.main.ScreenPointToRay(touch.position);
            
                          
            if (Physics.Raycast(ray, out destination))
                    {


 GetComponent<MouseOrbit1>().target=destination.transform;
   nam=destination.transform.name;
// Taps that hit no collider are ignored; a hit starts ff, which shows tk over the whole screen for
// 0.9 s.
StartCoroutine(ff());

}
}
}
    }
   
    }
    public IEnumerator ff(){
a=1;
yield return new WaitForSeconds (0.9f);
a=0;
}
    public void OnGUI(){
    GUI.skin=skin;
skin.label.fontSize=Screen.height/8;
skin.button.fontSize=Screen.height/14;
    if(GUI.Button(new Rect(5*Screen.width/6,5*Screen.height/6,Screen.width/7,Screen.height/7),"PLAY"))
    {
Application.LoadLevel( "planina beskonacna");
}
  if(GUI.Button(new Rect(4*Screen.width/6,5*Screen.height/6,Screen.width/7,Screen.height/7),"PLA"))
    {
Application.LoadLevel( "lanin nr");
}
GUI.Label (new Rect(Screen.width/2.8f, Screen.height/12, Screen.width/2, Screen.height/7),nam);
GUI.skin=ski;
ski.label.fontSize=Screen.height/8;
// The copy in ski is offset by height/150 down and right and drawn after the first, so it sits on
// top; at 1080 pixels tall the offset is 7.2.
GUI.Label (new Rect((Screen.width/2.8f)+Screen.height/150, (Screen.height/12)+Screen.height/150, Screen.width/2, Screen.height/7),nam);

if(a==1)GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tk);
}
}
