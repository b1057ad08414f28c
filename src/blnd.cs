/*
 * Holds blend shape 0 of the attached SkinnedMeshRenderer at the blend value, and reapplies it
 * every frame so changes to blend show at once.
 */
using UnityEngine;

[System.Serializable]
public class blnd : MonoBehaviour {

    public Mesh skinnedMesh;
    public SkinnedMeshRenderer skinnedMeshRenderer;
    public float blend;

    void Awake() {
        skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
        skinnedMesh = GetComponent<SkinnedMeshRenderer>().sharedMesh;
    }
    void Start(){
        skinnedMeshRenderer.SetBlendShapeWeight(0, blend);
    }

    void Update() {
        skinnedMeshRenderer.SetBlendShapeWeight(0, blend);
    }


}
