/*
 * Exposes Quit so a UI event can close the application.
 */
using UnityEngine;

public class OnQuit : MonoBehaviour
{
	#region quit
	public virtual void Quit()
	{
		Application.Quit();
	}
	#endregion
}
