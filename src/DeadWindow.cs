using UnityEngine;

/// <summary>
/// While ShowDeadWindow is true the pause and control buttons are hidden.
/// </summary>
public class DeadWindow : MonoBehaviour {

	public static bool ShowDeadWindow;
}
