using UnityEngine;

/// <summary>
/// The player car's controller; LaunchRocket looks for it on the same object.
/// </summary>
public class CarControllerV2 : MonoBehaviour
{
}
