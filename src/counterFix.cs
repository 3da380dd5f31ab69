/*
 * Counts physics ticks and, every timestep+1 FixedUpdate calls (31 by default), increments
 * counter, shows it in the attached Text, and hands it out through GetTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class timerScript : MonoBehaviour
{
	public int timestep;
	private int step;
	private int counter;
	private Text text;


	public timerScript ()
	{
		timestep = 30;
	}
	public void Start ()
	{
		text = (Text)GetComponent (typeof(Text));
	}
	public void Update ()
	{
	}
	public void FixedUpdate ()
	{
		step++;
		if (step > timestep) {
			counter++;
			text.text = counter.ToString ();
			step = 0;
		}
	}
	public int GetTime ()
	{
		return counter;
	}
}
