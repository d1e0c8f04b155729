/*
 * Declares the play-state change callback taking the new state as an int, with a type identifier
 * tying it to the COM library's event type.
 */
using System.Runtime.InteropServices;

namespace WMPLib
{
    [TypeIdentifier("6bf52a50-394a-11d3-b153-00c04f79faa6", "WMPLib._WMPOCXEvents_PlayStateChangeEventHandler")]
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler([In] int NewState);
}
