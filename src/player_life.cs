using System;
using UnityEngine;
public class playerLife : MonoBehaviour
{
    public int life;//Life of the player
    public gameMenuScript script;//Quit menu
    public healthbar bar;//Progress bar
    public finalscore result; //Final score
    public playerLife()
    {
        // Unless changed in the Inspector, a single spike hit is fatal.
        life = 1; // set life to one
    }
    // Use this for initialization
    public void Start()
    {
    }
    // Update is called once per frame
    public void Update()
    {
    }
    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "SpikeCube") //If we collide with spikes then reduce health and change the progress bar to reflect decrement
        {
            life--;
            bar.SetHealth(life);
        }
        // Checked on every collision, so life at zero or below ends the player even without a
        // spike.
        if (life <= 0) //If health is zero then we have died
        {
            GameObject.Destroy(gameObject);
        }
    }
    /// <summary>
    /// Runs on any destruction, including leaving the camera view, so the score and quit menu
    /// appear then too.
    /// </summary>
    public void OnDestroy()
    {
        result.SetFinalScore();
        script.ShowQuitMenu();
        result.SetFinalScore();
    }
    public void OnBecameInvisible()
    {
        GameObject.Destroy(gameObject);

    }
} //playerLife
