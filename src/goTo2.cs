using UnityEngine;


/// <summary>
/// Eases the position toward list_of_pos[state] each tick, as Pulzovanie3 eases the scale.
/// </summary>
public class goTo2 : MonoBehaviour
{
	public int state = 0;
	public Vector3[] list_of_pos;

	void FixedUpdate ()
	{
		transform.position = (transform.position * 25 + list_of_pos [state]) / 26;
	}
}
