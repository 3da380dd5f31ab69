using UnityEngine;
/// <summary>
/// Carries no logic; both Unity callbacks are empty.
/// </summary>
public class platform : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
    }
    // Update is called once per frame
    public void Update()
    {
    }
}
