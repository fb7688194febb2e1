/*
 * Runs one USB fingerprint connector from the console. Trace output goes to the console and every
 * notification is printed, then the connector connects, enrolls, asks for the firmware version and
 * disconnects, in that order. Enrolling is attempted only when ConnectCOM succeeds, while
 * FirmwareVersion and Disconnect run either way.
 */
using System;
using System.Diagnostics;

namespace SupremaUSBv2Example
{
    // Does the suite's device manager's part: creates the connector, subscribes, and calls it.
    class Program
    {
        static void Main(string[] args)
        {
            // Without this listener, the Trace.WriteLine calls behind DeviceConnection.LogMessage
            // would print nothing to this console.
            Trace.Listeners.Add(new ConsoleTraceListener());
            // The eighteen arguments match DeviceConnection's constructor parameter list one for
            // one, so "1" is the device id and "USB scanner" the name.
            SupremaUSBv2Connector.SupremaUSBv2Connector connector = new SupremaUSBv2Connector.SupremaUSBv2Connector(
                "1", "USB scanner", "Reception", true, true, false, false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
            connector.ConnectedDevice += (sender, idDevice) => Console.WriteLine("Connected: " + idDevice);
            connector.DisconnectedDevice += (sender, idDevice) => Console.WriteLine("Disconnected: " + idDevice);
            connector.ErrorConnectingDevice += (sender, e) => Console.WriteLine("Error: " + e.Error);
            connector.FingerOnDevice += (sender, e) => Console.WriteLine("Finger on device " + e.IdDevice);
            connector.EnrollFingerUSB += (sender, e) =>
                Console.WriteLine("Template (" + e.Template.Length + " bytes): " + Convert.ToBase64String(e.Template));

            if (connector.ConnectCOM())
                Console.WriteLine("StartEnroll: " + connector.StartEnroll(1, 0));
            // The returned string is discarded; the tests expect an empty string here plus a
            // not-supported ErrorConnectingDevice, which the handler above prints.
            connector.FirmwareVersion();
            connector.Disconnect();
        }
    }
}
