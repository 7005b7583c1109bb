/*
 * Exposes a public End method that quits the running application.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndButton : MonoBehaviour {
	public void End()
	{
		Application.Quit();
   	}
}
