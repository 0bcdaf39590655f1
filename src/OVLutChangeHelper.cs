/*
 * Component exposing an array of textures for assignment in the Inspector.
 */
using UnityEngine;

public class OVLutChangeHelper : MonoBehaviour {

	public Texture2D[] luts;

}
