using UnityEngine;
public class ObjectDestroyer : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
    }
    // Update is called once per frame
    public void Update()
    {
    }
    public void OnTriggerEnter(Collider col)
    {
        // Destroys whatever enters this trigger, whatever its tag.
        GameObject.Destroy(col.gameObject);
    }
}
