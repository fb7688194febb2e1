/*
 * Payloads for the connector notifications. Each type copies its constructor arguments into
 * get-only properties, so a payload's properties cannot be reassigned once it is raised.
 */
using System;

namespace DeviceConnections
{
    public class DeviceConnErrorEventArgs : EventArgs
    {
        public DeviceConnErrorEventArgs(string idDevice, string name, string ip, DateTime date, string error)
        {
            IdDevice = idDevice;
            Name = name;
            Ip = ip;
            Date = date;
            Error = error;
        }

        public string IdDevice { get; }
        public string Name { get; }
        public string Ip { get; }
        public DateTime Date { get; }
        public string Error { get; }
    }

    public class FingerEventArgs : EventArgs
    {
        /// <summary>
        /// EnrollNumber is text while FingerIndex is a number; the tests only count these
        /// notifications.
        /// </summary>
        public FingerEventArgs(string idDevice, string name, string enrollNumber, int fingerIndex)
        {
            IdDevice = idDevice;
            Name = name;
            EnrollNumber = enrollNumber;
            FingerIndex = fingerIndex;
        }

        public string IdDevice { get; }
        public string Name { get; }
        public string EnrollNumber { get; }
        public int FingerIndex { get; }
    }

    /// <summary>
    /// Template holds the array it was given, not a copy, so a handler that changes its bytes
    /// changes them for every other handler receiving the same payload.
    /// </summary>
    public class EnrollFingerUSBEventArgs : EventArgs
    {
        public EnrollFingerUSBEventArgs(string idDevice, string name, DateTime date, byte[] template)
        {
            IdDevice = idDevice;
            Name = name;
            Date = date;
            Template = template;
        }

        public string IdDevice { get; }
        public string Name { get; }
        public DateTime Date { get; }
        public byte[] Template { get; }
    }
}
