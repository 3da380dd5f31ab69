/*
 * On any trigger entry, clones an object at the world origin; if none is assigned, it first finds
 * one by the MovingScene tag and keeps it for later triggers.
 */
using UnityEngine;
public class collliderGenerator : MonoBehaviour
{
    public System.Object  @object;

    // Use this for initialization
    public void Start()
    {
    }
    // Update is called once per frame
    public void Update()
    {
    }

    public void OnTriggerEnter(Collider collider)
    { 
        if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(@object, null)) @object = GameObject.FindGameObjectWithTag("MovingScene");
        System.Object objectPrefab = @object;
        // Converts other values so that the cast below succeeds.
        if(!(objectPrefab is UnityEngine.Object)) objectPrefab = Boo.Lang.Runtime.RuntimeServices.Coerce(objectPrefab, typeof(UnityEngine.Object));
        Instantiate((UnityEngine.Object)objectPrefab, Vector3.zero, Quaternion.identity);

    }

} //collliderGenerator
