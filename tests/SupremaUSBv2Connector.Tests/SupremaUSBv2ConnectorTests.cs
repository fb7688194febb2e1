/*
 * Exercises the USB connector against a scanner that reads a temporary folder. Pointing
 * SUPREMA_SCANNER_DIR at that folder makes the scanner manager attach one scanner, and each file
 * written there counts as one finger placement, taken in ordinal name order. xUnit builds a fresh
 * instance per test, so each test gets its own folder and error list, and Dispose removes the
 * folder with its files. Create sets the variable before building a connector and records every
 * ErrorConnectingDevice text, so assertions check both return values and notifications.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DeviceConnections;
using Xunit;

namespace SupremaUSBv2Connector.Tests
{
    // One class: its tests run one after another, as SUPREMA_SCANNER_DIR and the SDK's state are the process's.
    public class SupremaUSBv2ConnectorTests : IDisposable
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Shared by every connector Create builds within one test, so an assertion on it counts
        /// errors from all of them.
        /// </summary>
        readonly List<string> _errors = new List<string>();

        public SupremaUSBv2ConnectorTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        SupremaUSBv2Connector Create(string folder)
        {
            // The scanner manager reads this variable only in Init, so it must be set before the
            // connector initialises the SDK.
            Environment.SetEnvironmentVariable("SUPREMA_SCANNER_DIR", folder);
            SupremaUSBv2Connector connector = new SupremaUSBv2Connector(
                "1", "USB scanner", "Reception", true, true, false, false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
            connector.ErrorConnectingDevice += (sender, e) => _errors.Add(e.Error);
            return connector;
        }

        [Fact]
        public void ConnectCOM_ConnectsToTheFirstScanner()
        {
            SupremaUSBv2Connector connector = Create(_folder);
            string connectedId = null;
            connector.ConnectedDevice += (sender, idDevice) => connectedId = idDevice;
            Assert.True(connector.ConnectCOM());
            Assert.Equal("1", connectedId);

            // The first connector's SDK is still initialised: the second one starts it again.
            Assert.True(Create(_folder).ConnectCOM());

            // A folder that does not exist leaves the scanner list empty, so ConnectCOM fails;
            // across the three connectors this is the only error.
            Assert.False(Create(Path.Combine(_folder, "missing")).ConnectCOM());
            Assert.Equal(new[] { "Operation not supported by this device" }, _errors);
        }

        [Fact]
        public void StartEnroll_HandsOnTheTemplatesOfTwoCaptures()
        {
            // 1.bin and 2.bin are the two captures, in name order. Their lengths differ (1000 and
            // 500 bytes), yet the assertion below expects 384 bytes from each, because Extract
            // samples TemplateSize bytes evenly across the image.
            File.WriteAllBytes(Path.Combine(_folder, "1.bin"), Enumerable.Repeat((byte)0x11, 1000).ToArray());
            File.WriteAllBytes(Path.Combine(_folder, "2.bin"), Enumerable.Repeat((byte)0x22, 500).ToArray());
            SupremaUSBv2Connector connector = Create(_folder);
            int fingers = 0;
            List<byte[]> templates = new List<byte[]>();
            connector.FingerOnDevice += (sender, e) => fingers++;
            connector.EnrollFingerUSB += (sender, e) => templates.Add(e.Template);
            Assert.True(connector.ConnectCOM());

            Assert.True(connector.StartEnroll(1, 0));
            Assert.Equal(2, fingers);
            byte[] template = Assert.Single(templates);
            // 768 bytes: index i of the first half is image[i*1000/384], always 0x11, followed by
            // the second capture's 384 bytes of 0x22.
            Assert.Equal(Enumerable.Repeat((byte)0x11, 384).Concat(Enumerable.Repeat((byte)0x22, 384)), template);

            // Extract rejects a zero-length image, so enrolling fails and no second
            // EnrollFingerUSB is raised.
            File.WriteAllBytes(Path.Combine(_folder, "3.bin"), new byte[0]);
            Assert.False(connector.StartEnroll(1, 0));
            Assert.Single(templates);
        }

        [Fact]
        public async Task CancelOperation_EndsAWaitingCapture()
        {
            SupremaUSBv2Connector connector = Create(_folder);
            Assert.False(connector.CancelOperation());
            Assert.Single(_errors);

            // One finger placement: the cancel ends the second capture, whose stale image is not enrolled.
            File.WriteAllBytes(Path.Combine(_folder, "1.bin"), new byte[] { 1, 2, 3 });
            Assert.True(connector.ConnectCOM());
            Stopwatch watch = Stopwatch.StartNew();
            // LongRunning gives the blocking enroll its own thread, since the capture loop polls
            // the folder in 50 ms sleeps.
            Task<bool> enroll = Task.Factory.StartNew(() => connector.StartEnroll(1, 0), TaskCreationOptions.LongRunning);
            await Task.Delay(500);
            // By now the first capture has taken 1.bin and the second is polling an unchanged
            // folder; the capture loop checks its abort flag on every pass.
            Assert.True(connector.CancelOperation());
            Assert.False(await enroll);
            // The bound checks that the enroll returned because of the cancel rather than waiting
            // on.
            Assert.True(watch.ElapsedMilliseconds < 3000);
        }

        [Fact]
        public void Disconnect_RaisesDisconnectedDevice()
        {
            SupremaUSBv2Connector connector = Create(_folder);
            string disconnectedId = null;
            connector.DisconnectedDevice += (sender, idDevice) => disconnectedId = idDevice;
            Assert.True(connector.ConnectCOM());
            Assert.True(connector.Disconnect());
            Assert.Equal("1", disconnectedId);
        }

        [Fact]
        public void UnsupportedOperations_AnswerNotSupported()
        {
            SupremaUSBv2Connector connector = Create(_folder);
            // An empty string rather than null, plus exactly one not-supported error.
            Assert.Equal(string.Empty, connector.FirmwareVersion());
            Assert.Equal(new[] { "Operation not supported by this device" }, _errors);

            // Even when unsupported, the call returns a usable empty table whose columns include
            // Template.
            DataTable fingers = connector.GetEnrollDataStr(1, 1, 0);
            Assert.Empty(fingers.Rows);
            Assert.Contains("Template", fingers.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }
    }
}
