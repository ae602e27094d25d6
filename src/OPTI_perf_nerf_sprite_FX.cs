/*
 * Component with an empty Start; attaching it changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class OPTI_perf_nerf_sprite_FX : MonoBehaviour
{
	void Start () 
	{
	}
}
