using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class Pulzovanie_hand_help : MonoBehaviour
{
	float i = 0;
	Vector3 rot = ALL.newVector3(0, 0, 0.2f);
	int smer = -1;

	void Start () 
	{
	}



	/// <summary>
	/// Runs per frame, so pace depends on frame rate. It shrinks and tilts for 26 frames and
	/// returns over 26.
	/// </summary>
	void Update () 
	{
		i+=1;
		if (i >= 50 && i <= 75) {
			transform.localScale -= Vector3.one * 0.00015f;
			transform.eulerAngles -= rot * smer;
		} else if (i > 75) {
			transform.localScale += Vector3.one * 0.00015f;
			transform.eulerAngles += rot * smer;
		}
		if (i > 100) {
			i = 0;
		}
	}
}
