using UnityEngine;


/// <summary>
/// Which warp is shown ("nebula" on the star map) and its state, 0 when no warp is under way.
/// </summary>
public class WARP_MANAGER : MonoBehaviour
{
	public string current_warp = "";
	public int state = 0;

	void Awake ()
	{
		ALL.WARP_MANAGER_LINK = this;
	}
}
