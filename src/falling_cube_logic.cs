using UnityEngine;
public class FallingCubeLogic : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
    }
    // Update is called once per frame
    public void Update()
    {
    }
    //Collision, Destroy when colliding                     
    public void OnCollisionEnter(Collision col)
    {
        // Survives contact with the player and walls; any other collision destroys it.
        if(col.gameObject.tag != "Player" && col.gameObject.tag != "Wall")
        GameObject.Destroy(gameObject);
    }
}
