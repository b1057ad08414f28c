/*
 * Reads the joystick each frame. Horizontal input yaws the object about world up, and vertical
 * input moves it along its local z; both are scaled by rotationSpeed and frame time, so full
 * forward deflection moves 25 units per second.
 */
using UnityEngine;

[System.Serializable]
public class brodokr : MonoBehaviour{

public  Joystick rotateJoystick;
public Vector2 rotationSpeed = new Vector2 (50, 25);
public float damping = 3.0f;

    void Start(){
       
    }


    void Update() {


        Vector2 rotation = rotateJoystick.position;
            rotation.x = rotation.x * rotationSpeed.x;
            rotation.y = rotation.y * rotationSpeed.y;
            rotation *= Time.deltaTime;
        transform.Rotate(0, rotation.x, 0,Space.World);
        transform.Translate(0,0,rotation.y);
    }

}
