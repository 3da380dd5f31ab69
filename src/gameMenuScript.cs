/*
 * Switches between a start canvas and a quit canvas, hiding the quit one at Start; the other
 * handlers load scene index 1 or close the application.
 */
using UnityEngine;

public class gameMenuScript : MonoBehaviour
{
	public Canvas quitMenu;
	public Canvas startMenu;

	public void Start ()
	{
		quitMenu = quitMenu.GetComponent<Canvas> ();
		startMenu = startMenu.GetComponent<Canvas> ();
		quitMenu.enabled = false;
	}
	
	public void Update ()
	{
	
	}
	public void ShowQuitMenu ()
	{
		startMenu.enabled = false;
		quitMenu.enabled = true;
	}
	public void StartGame ()
	{
		Application.LoadLevel (1);
	}
	public void QuitGame ()
	{
		Application.Quit ();
	}
}
