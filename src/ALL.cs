using UnityEngine;


/// <summary>
/// Shared statics: the scene's WARP_MANAGER, scratch values, vector helpers, a tick counter and the
/// frame rate over the last 10 s.
/// </summary>
public class ALL : MonoBehaviour
{
	public static WARP_MANAGER WARP_MANAGER_LINK;
	public static Ray pom_ray;
	public static RaycastHit pom_hit;
	public static string pom_string;
	public static string pom_string2;
	public static Color COLOR_WHITE_EMPTY = new Color (1, 1, 1, 0);
	public static int timer = 0;
	public static float fps_current_10sec;
	int frames = 0;
	float fps_start = 0;

	public static Vector3 newVector3(float x, float y, float z)
	{
		return new Vector3 (x, y, z);
	}

	public static Vector2 newVector2(float x, float y)
	{
		return new Vector2 (x, y);
	}

	void Awake ()
	{
		// Not low until the first 10 s are measured.
		fps_current_10sec = 60;
		fps_start = Time.time;
	}

	void FixedUpdate ()
	{
		timer++;
	}

	void Update ()
	{
		frames++;
		if (Time.time - fps_start >= 10) {
			fps_current_10sec = frames / (Time.time - fps_start);
			frames = 0;
			fps_start = Time.time;
		}
	}
}
