using UnityEngine;
public class deboom : MonoBehaviour
{
    public float creationTime;
    public deboom()
    {
        creationTime = Time.time;
    }
    // Use this for initialization
    public void Start()
    {
    }
    public void Awake()
    {
        creationTime = Time.time;
    }
    // Update is called once per frame
    public void Update()
    {
        // The object lives a little over two seconds after Awake, then is destroyed.
        if (Time.time > creationTime + 2)
        {
            Destroy(gameObject);
        }
    }
} //deboom
