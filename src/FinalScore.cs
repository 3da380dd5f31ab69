/*
 * Shows the linked timer's count in this object's UI Text when SetFinalScore is called, after
 * Start caches that Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class finalscore : MonoBehaviour
{
	public timerScript finaltime;
	private Text text;
	// Use this for initialization
	public void Start ()
	{
		text = (Text)GetComponent (typeof(Text));
	}
	public void Update ()
	{
		
	}
	public void SetFinalScore ()
	{
		text.text = finaltime.GetTime ().ToString ();
	}
}
