using UnityEngine;

namespace Vuforia
{
    /// <summary>
    /// Turns off all MeshRenderer (or other relevant) components at runtime. This is a convenience component
    /// to help application developers create content that is only visible while in the Unity Editor.
    /// </summary>
    public class TurnOffWordBehaviour : MonoBehaviour
    {
        #region MONOBEHAVIOUR_METHODS

        void Awake()
        {
            // Runs only with the AR runtime active, so the placeholder word stays visible in the
            // Editor.
            if (QCARRuntimeUtilities.IsQCAREnabled())
            {
                MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer>();
                Destroy(meshRenderer);
                
                // The child named Text is optional; without the null check a word lacking it would
                // fail here.
                Transform child = transform.FindChild("Text");
                // Check if the transform is assigned
                if (child != null)
                {
                    Destroy(child.gameObject);
                }
            }
        }
        
        #endregion // MONOBEHAVIOUR_METHODS
    }
}
