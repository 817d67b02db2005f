using UnityEngine;

/// <summary>
/// The train. GameController holds it to reach the train's other components.
/// </summary>
public class PlayerController : MonoBehaviour
{
}
