/*
 * Reloads the scene named mainLevel while the Restart button is held.
 */
using UnityEngine;

public class restartLevel : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetButton("Restart"))
		{
			Application.LoadLevel("mainLevel");
		}
	}
}
