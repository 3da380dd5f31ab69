/*
 * Runs a start screen with a quit prompt: the quit canvas is hidden at Start, ShowQuitMenu and
 * CancelQuit swap which canvas is visible, and the remaining handlers load scene 1 or exit.
 */
using UnityEngine;

public class StartMenuScript : MonoBehaviour
{
	public Canvas quitMenu;
	public Canvas startMenu;
	// Use this for initialization
	public void Start ()
	{
		quitMenu = quitMenu.GetComponent<Canvas> ();
		startMenu = startMenu.GetComponent<Canvas> ();
		quitMenu.enabled = false;
	}
	
	// Update is called once per frame
	public void Update ()
	{
	
	}
	public void ShowQuitMenu()
	{
		startMenu.enabled = false;
		quitMenu.enabled = true;
	}
	public void StartGame()
	{
		Application.LoadLevel (1);
	}
	public void QuitGame()
	{
		Application.Quit ();
	}
	public void CancelQuit()
	{
		quitMenu.enabled = false;
		startMenu.enabled = true;
	}
}
