using UnityEngine;
public class generateNewScene : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
    }
    // Update is called once per frame
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Searched on each Space press; the copy is placed at the world origin.
            GameObject objectPrefab = GameObject.FindGameObjectWithTag("MovingScene");
            Instantiate(objectPrefab, Vector3.zero, Quaternion.identity);
        }
    }

} //generateNewScene
