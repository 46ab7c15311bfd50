using UnityEngine;

namespace Vuforia
{
    /// <summary>
    /// Turns off all MeshRenderer (or other relevant) components at runtime. This is a convenience component
    /// to help application developers create content that is only visible while in the Unity Editor.
    /// </summary>
    public class TurnOffBehaviour : TurnOffAbstractBehaviour
    {
        #region MONOBEHAVIOUR_METHODS

        void Awake()
        {
            // Strip the mesh only when the AR runtime is on, so the placeholder mesh stays visible
            // while editing and never shows over the camera view.
            if (QCARRuntimeUtilities.IsQCAREnabled())
            {
                MeshRenderer meshRenderer = 
                    gameObject.GetComponent<MeshRenderer>();
                // Both components are removed, leaving nothing to draw the placeholder.
                Destroy(meshRenderer);
                
                MeshFilter meshFilter = gameObject.GetComponent<MeshFilter>();
                Destroy(meshFilter);
            }
        }
        
        #endregion // MONOBEHAVIOUR_METHODS
    }
}
