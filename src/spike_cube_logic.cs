using UnityEngine;
/// <summary>
/// The collision hook is empty; player damage comes from playerLife checking the SpikeCube tag.
/// </summary>
public class SpikeCubeLogic : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
    }
    // Update is called once per frame
    public void Update()
    {
    }
    //Collision                     
    public void OnCollisionEnter(Collision col)
    {
    }
}
