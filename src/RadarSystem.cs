using UnityEngine;

/// <summary>
/// The player's radar; the cutscene switches it off.
/// </summary>
public class RadarSystem : MonoBehaviour {
}
