// Stand-in for the Vuforia AR SDK (the camera tracker, a device runtime), which no registry serves.
// Only what src/Vuforia calls: the base behaviours as plain behaviours, and a TrackableBehaviour
// whose status the host sets in place of the camera.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
	public class TurnOffAbstractBehaviour : MonoBehaviour { }
	public class UserDefinedTargetBuildingAbstractBehaviour : MonoBehaviour { }
	public class VideoBackgroundAbstractBehaviour : MonoBehaviour { }
	public class VideoTextureRendererAbstractBehaviour : MonoBehaviour { }
	public class VirtualButtonAbstractBehaviour : MonoBehaviour { }
	public class WebCamAbstractBehaviour : MonoBehaviour { }
	public class WordAbstractBehaviour : MonoBehaviour { }
	public class WireframeBehaviour : MonoBehaviour { }

	public static class QCARRuntimeUtilities
	{
		/// <summary>The stand-in plays the device runtime, so it is always on.</summary>
		public static bool IsQCAREnabled() => true;
	}

	public interface ITrackableEventHandler
	{
		void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
	}

	public class TrackableBehaviour : MonoBehaviour
	{
		public enum Status { UNKNOWN, NOT_FOUND, DETECTED, TRACKED }

		readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();
		Status status = Status.UNKNOWN;

		public string TrackableName { get; set; }

		public void RegisterTrackableEventHandler(ITrackableEventHandler handler) { handlers.Add(handler); }

		/// <summary>The host's call in place of the camera: tells each registered handler of the change.</summary>
		public void SetStatus(Status newStatus)
		{
			Status previous = status;
			status = newStatus;
			foreach (ITrackableEventHandler handler in handlers.ToArray())
				handler.OnTrackableStateChanged(previous, newStatus);
		}
	}
}
