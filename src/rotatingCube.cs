using UnityEngine;
public class cubemove : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
    }
    // Update is called once per frame
    public void Update()
    {
        // Moves per rendered frame, so its speed depends on frame rate.
        transform.Translate(Vector3.up * 0.01f);
    }

    public void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
} //cubemove
