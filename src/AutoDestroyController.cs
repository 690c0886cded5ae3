using UnityEngine;

/// <summary>
/// Destroys the gameObject after 0.8 second
/// </summary>
public class AutoDestroyController : MonoBehaviour {

    /// <summary>
    /// Runs on every enable, so re-enabling a pooled object schedules destruction again.
    /// </summary>
    void OnEnable()
    {
        // Destroys the whole object after 0.8 seconds, not just this component.
        Destroy(this.gameObject, 0.8f);
    }
}
