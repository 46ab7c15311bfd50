/*
 * Adds nothing to its base class; RequireComponent keeps a Camera on the same object.
 */
using UnityEngine;

namespace Vuforia
{
    [RequireComponent(typeof(Camera))]
    public class VideoBackgroundBehaviour : VideoBackgroundAbstractBehaviour
    {
    }
}
