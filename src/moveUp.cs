/*
 * Moves its object up a fixed step on each physics tick and destroys it once no camera renders it.
 */
using UnityEngine;
public class MoveUp : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares this speed.
    /// </summary>
    public static float moveUpSpeed = 0.05f;
    // Use this for initialization
    public void Start()
    {
    }
    public void Update()
    {
    }
    public void FixedUpdate()
    {
        transform.Translate(Vector3.up * moveUpSpeed);
    }
    public void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
    public void OnDestroy()
    {
    }
}
