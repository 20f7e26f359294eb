using System;
using System.Collections;
using PririRa.Utils;

namespace PririRa.Gui.Run
{
    // Delegates with which RunView moves the instrument's events onto the UI thread (Invoke).
    public delegate void SetErrorDelegate(long timeStamp, String message, EventSeverity severity, EventType type);
    public delegate void SetFloatDelegate(long timeStamp, float value);
    /// <summary>
    /// The picture arrives as an untyped ArrayList, so each handler casts the elements itself;
    /// nothing in the delegate fixes their type.
    /// </summary>
    public delegate void SetPictureDelegate(long timeStamp, ArrayList picture);
    public delegate void SetDispensationDelegate(long timeStamp, int well, char reagent);
    public delegate void SetBoolDelegate(Boolean status);
    public delegate void SetStringDelegate(String text);
    public delegate void EndRestoreBackupDelegate();
    public delegate void ConnectionLostDeletage(String message);
}
