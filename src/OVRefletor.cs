/*
 * Stores a reflector's two-way tilt, which OVBallPlayer flips on click.
 */
using UnityEngine;

public class OVRefletor : MonoBehaviour {
	public enum ReflektorState{
		UpLeft,
		UpRight
	}

	public ReflektorState currentState;
}
