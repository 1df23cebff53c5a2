// Stand-in for the third-party first-person controller (not the controller itself): only the zoom
// flag that GameTimer turns off at the end of a round.
using UnityEngine;

public class FPSPlayer : MonoBehaviour {
	public bool zoomed;
}
