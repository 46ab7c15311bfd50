/*
 * Empty concrete subclass, so the base class can be used as a component.
 */
using UnityEngine;

namespace Vuforia 
{
    public class VirtualButtonBehaviour : VirtualButtonAbstractBehaviour
    {
    }
}
