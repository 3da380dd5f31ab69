using UnityEngine;
using UnityEngine.UI;
public class healthbar : MonoBehaviour
{
    public Slider slider;//Life indicator
    public healthbar()
    {
        
    }
    // Use this for initialization
    public void Start()
    {
        slider = (Slider)GetComponent(typeof(Slider));
    }
    // Update is called once per frame
    public void Update()
    {
    }
    public void SetHealth(int health)
    {
        // The int health becomes a float; the slider's min and max decide how full it looks.
        slider.value = health;
    }
} //healthbar
