/*
 * Shows or hides everything under a tracked image target as the tracker reports it. Start finds
 * the TrackableBehaviour on the same object and registers this handler, after which the tracker
 * calls OnTrackableStateChanged. A detected or tracked status counts as found, and every other
 * status counts as lost. Finding a target also records its name in PlayerPrefs under
 * selected_animal, which the button scripts read to decide whether to play a talk sound.
 */
using UnityEngine;

namespace Vuforia
{
    public class WireframeTrackableEventHandler : MonoBehaviour,
                                                 ITrackableEventHandler
    {
        #region PRIVATE_MEMBER_VARIABLES
    
        private TrackableBehaviour mTrackableBehaviour;

        #endregion // PRIVATE_MEMBER_VARIABLES



        #region UNTIY_MONOBEHAVIOUR_METHODS
    
        void Start()
        {
            mTrackableBehaviour = GetComponent<TrackableBehaviour>();
            // Without a TrackableBehaviour on this object nothing is registered, so no callbacks
            // arrive and the content keeps its scene state.
            if (mTrackableBehaviour)
            {
                mTrackableBehaviour.RegisterTrackableEventHandler(this);
            }
        }
        #endregion // UNTIY_MONOBEHAVIOUR_METHODS

        public void OnTrackableStateChanged(
                                        TrackableBehaviour.Status previousStatus,
                                        TrackableBehaviour.Status newStatus)
        {
            if (newStatus == TrackableBehaviour.Status.DETECTED ||
                newStatus == TrackableBehaviour.Status.TRACKED)
            {
                OnTrackingFound();
            }
            else
            {
                OnTrackingLost();
            }
        }

        #region PRIVATE_METHODS

        private void OnTrackingFound()
        {
            // Passing true includes inactive children, so components under disabled objects are
            // switched too.
            Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
            Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
            WireframeBehaviour[] wireframeComponents =
                GetComponentsInChildren<WireframeBehaviour>(true);
        
            // Enable rendering:
            foreach (Renderer component in rendererComponents)
            {
                component.enabled = true;
            }

            // Enable colliders:
            foreach (Collider component in colliderComponents)
            {
                component.enabled = true;
            }
        
            // Enable wireframe
            foreach (WireframeBehaviour component in wireframeComponents)
            {
                component.enabled = true;
            }

            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
            // The name stays in PlayerPrefs after the target is lost, since OnTrackingLost does
            // not clear it; the next found target overwrites it.
            PlayerPrefs.SetString("selected_animal", mTrackableBehaviour.TrackableName);
        }

        private void OnTrackingLost()
        {
            Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
            Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
            WireframeBehaviour[] wireframeComponents =
                GetComponentsInChildren<WireframeBehaviour>(true);

            // Disable rendering:
            foreach (Renderer component in rendererComponents)
            {
                component.enabled = false;
            }

            // Disable colliders:
            foreach (Collider component in colliderComponents)
            {
                // With colliders disabled, OnMouseDown and OnMouseUp stop firing for these objects
                // while the target is out of view.
                component.enabled = false;
            }

            // Disable wireframe
            foreach (WireframeBehaviour component in wireframeComponents)
            {
                component.enabled = false;
            }

            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
        }
    #endregion // PRIVATE_METHODS
        }
}
