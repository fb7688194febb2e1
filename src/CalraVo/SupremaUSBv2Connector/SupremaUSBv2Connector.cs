/*
 * Connects the shared device framework to a USB fingerprint scanner through the Suprema UFScanner
 * library, and fingerprint enrollment is the one real device operation it performs. The
 * constructor initializes the scanner manager. ConnectCOM then stores the first listed scanner in
 * m_Scanner, and StartEnroll and CancelOperation act on that scanner, so ConnectCOM must succeed
 * before either is called. StartEnroll captures two scans, packs their templates into one buffer
 * and hands it out through the EnrollFingerUSB event. Nearly every other override either reports
 * the operation as unsupported, by setting the last-error fields and raising
 * ErrorConnectingDevice, or returns a fixed value without touching the device.
 */
using System;
using System.Data;
using System.Collections;
using DeviceConnections;
using Suprema;
using AccessUtils;
using System.ComponentModel;

namespace SupremaUSBv2Connector
{
    /// <summary>
    /// Implements ISynchronizeInvoke so the instance can be passed to the UFScannerManager
    /// constructor. All four members of that interface throw NotSupportedException.
    /// </summary>
    public class SupremaUSBv2Connector : DeviceConnection, ISynchronizeInvoke
    {
        /// <summary>
        /// Byte length of one extracted template. StartEnroll sets the scanner to this size and
        /// also uses it as the stride when packing scans, so changing it changes the length of the
        /// enrolled buffer.
        /// </summary>
        const int TEMPLATE_SIZE = 384;
        /// <summary>
        /// Number of captures per enrollment. With 384-byte templates the enrolled buffer is 2 *
        /// 384 = 768 bytes.
        /// </summary>
        const int NUMBER_OF_SCANS = 2;
        /// <summary>
        /// Holds the packed templates of the latest enrollment. StartEnroll replaces it with a
        /// fresh array on each call; scan 0 fills bytes 0 to 383 and scan 1 fills bytes 384 to 767.
        /// </summary>
        byte[] _templateFinal = new byte[NUMBER_OF_SCANS * TEMPLATE_SIZE];
        /// <summary>
        /// Created and initialized in the constructor and not released anywhere in this class.
        /// ConnectCOM reads its scanner list.
        /// </summary>
        private UFScannerManager m_ScannerManager;
        /// <summary>
        /// Null until ConnectCOM succeeds. StartEnroll and CancelOperation dereference it, so
        /// calling either first throws NullReferenceException, which their catch blocks turn into
        /// an error report.
        /// </summary>
        UFScanner m_Scanner;
        /// <summary>
        /// Last status code returned by a library call. The constructor and StartEnroll both
        /// overwrite it.
        /// </summary>
        UFS_STATUS m_Status;

        public SupremaUSBv2Connector(string idDevice, string name, string location, bool timeDevice, bool accessDevice,
            bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards,
            int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime,
            bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
            : base(idDevice, name, location, timeDevice, accessDevice, deleteMovimentsAfterImport, isIntegrated, needCardConversion,
            needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, deviceTimeZone, valueAddInSummerTime,
            timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, secondsToIgnoreMovementsFromIntegrationDevice, realTimeMovs)
        {
            // These three assignments tag the connection with the Suprema time-track and device
            // types used by the base framework, and start an empty relation table.
            _timeTrackDeviceType = TimeTrackDevicesType.SUPREMA;
            _deviceType = DevicesType.SUPREMABIOCONTROL;
            _kspIdDevRelations = new Hashtable();

            // Passing this instance means any ISynchronizeInvoke call the manager makes lands on
            // members that throw NotSupportedException.
            m_ScannerManager = new UFScannerManager(this);
            // Init's status is kept in m_Status so the retry below can test it.
            m_Status = m_ScannerManager.Init();
            // The scanner count is logged right after the first Init and before any retry below,
            // so a log showing a count can come before a re-initialization.
            LogMessage("m_ScannerManager.Scanners.Count:  " + m_ScannerManager.Scanners.Count);
            LogMessage("m_Status: " + m_Status);
            // If the library reports it was already initialized, it is shut down and initialized
            // again. If Uninit fails, m_Status keeps that failure code and Init is not retried. No
            // status is checked after this, so a failed initialization only shows up later, when
            // ConnectCOM reads the scanner list.
            if (m_Status == UFS_STATUS.UFS_ERR_ALREADY_INITIALIZED)
            {
                m_Status = m_ScannerManager.Uninit();
                if (m_Status == UFS_STATUS.UFS_OK)
                    m_Status = m_ScannerManager.Init();
            }
        }

        #region Connection

        /// <summary>
        /// Takes the first scanner the manager lists; nothing chooses among several attached
        /// scanners. Any exception from that lookup goes to the catch, which reports LE_NOT_SUPPORT
        /// and leaves the connection flagged as down.
        /// </summary>
        public override bool ConnectCOM()
        {
            try
            {
                m_Scanner = m_ScannerManager.Scanners[0];
                // _connected is set before ConnectedDevice is raised, so handlers of that event
                // already see the connection as up.
                _connected = true;
                ConnectedDevice(this, _idDevice);

                return true;
            }
            catch (Exception ex)
            {
                LogMessage("ConnectCom: " + ex.Message, ex);
                _lastError = LastError.LE_NOT_SUPPORT;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                _connected = false;
                return false;
            }
        }

        /// <summary>
        /// Only clears the flag and raises DisconnectedDevice. m_Scanner keeps its reference and
        /// the manager stays initialized, so a later ConnectCOM can pick the scanner again without
        /// rerunning the constructor's Init.
        /// </summary>
        public override bool Disconnect()
        {
            try
            {
                _connected = false;
                DisconnectedDevice(this, _idDevice);

                return true;
            }
            catch (Exception ex)
            {
                LogMessage("Disconnect: " + ex.Message, ex);
                _lastError = LastError.LE_NOT_SUPPORT;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                _connected = false;
                return false;
            }
        }

        /// <summary>
        /// Calls AbortCapturing on the selected scanner. Any failure, including a null m_Scanner
        /// before ConnectCOM, is reported as LE_NOT_SUPPORT and returns false.
        /// </summary>
        public override bool CancelOperation()
        {
            try
            {
                m_Scanner.AbortCapturing();
                return true;
            }
            catch (Exception ex)
            {
                LogMessage("CancelOperation: " + ex.Message, ex);
                _lastError = LastError.LE_NOT_SUPPORT;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        #endregion

        #region Enroll
        /// <summary>
        /// Enrolls one finger by capturing NUMBER_OF_SCANS images in a row, extracting a template
        /// from each and publishing them together through EnrollFingerUSB. userId and fingerID are
        /// not read here. The event carries only the device id, name, time and template bytes.
        /// </summary>
        public override bool StartEnroll(int userId, int fingerID)
        {
            try
            {
                // These settings are pushed to the scanner before every enrollment. TemplateSize
                // must equal TEMPLATE_SIZE, because each extracted template is copied out as
                // exactly that many bytes.
                m_Scanner.DetectCore = false;
                m_Scanner.TemplateSize = TEMPLATE_SIZE;
                m_Scanner.Timeout = 5000;
                int quality = 0;
                int area = 0;
                // One buffer is reused for every scan. Its bytes are copied into _templateFinal
                // before the next scan overwrites them.
                byte[] template = new byte[TEMPLATE_SIZE];
                // Reallocated on each call, so a new enrollment never carries over template bytes
                // from the previous one.
                _templateFinal = new byte[NUMBER_OF_SCANS * TEMPLATE_SIZE];
                for (int i = 0; i < NUMBER_OF_SCANS; i++)
                {
                    // Capture and then Extract run while the status stays UFS_OK. A failed capture
                    // skips extraction and falls through to the failure branch below.
                    m_Status = m_Scanner.CaptureSingleImage();
                    if (m_Status == UFS_STATUS.UFS_OK)
                        m_Status = m_Scanner.Extract(template, out quality, out area);
                    if (m_Status == UFS_STATUS.UFS_OK)
                    {
                        // Places scan i at offset i * 384: scan 0 starts at 0 and scan 1 at 384,
                        // which gives the two-template layout that the EnrollFingerUSB receiver
                        // gets.
                        System.Buffer.BlockCopy(template, 0, _templateFinal, i * TEMPLATE_SIZE, TEMPLATE_SIZE);
                        LogMessage("SupremaUSBv2:  Copy success");
                        // Raised after each good scan with placeholder values of "-1" and -1, so
                        // listeners learn of every successful placement, not only the final
                        // result.
                        FingerOnDevice(this, new FingerEventArgs(_idDevice, _name, "-1", -1));
                        LogMessage("SupremaUSBv2:  FingerOnDevice success");

                    }
                    else
                    {
                        // A failed capture or extraction ends enrollment at once with false.
                        // Neither an error event nor EnrollFingerUSB is raised, and m_Status keeps
                        // the failing library code.
                        return false;
                    }
                }
                // Raised only after both scans succeed, with the full 768-byte buffer. The same
                // array stays in _templateFinal until the next call replaces it.
                EnrollFingerUSB(this, new EnrollFingerUSBEventArgs(_idDevice, _name, DateTime.Now, _templateFinal));
                return true;
            }
            catch (Exception ex)
            {
                // Any exception here, such as a null m_Scanner before ConnectCOM, is recorded as
                // LE_INVALID_ARGUMENT rather than the LE_NOT_SUPPORT used elsewhere.
                LogMessage("SupremaUSBv2:  StartEnroll  ", ex);
                _lastError = LastError.LE_INVALID_ARGUMENT;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        #endregion

        #region Not Supported
        /// <summary>
        /// Unsupported operations share one pattern. The throw is caught at once, so control always
        /// reaches the code that sets _lastError, builds _lastErrorString through
        /// GetStringFromLastError and raises ErrorConnectingDevice with it. InitSDK returns false;
        /// the scanner library is initialized in the constructor instead.
        /// </summary>
        public override bool InitSDK()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Reports the operation as unsupported but returns true, so a caller that checks only the
        /// return value treats the user upload as done.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege,
             uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Same as the overload above with an added schedule group: the error event is raised and
        /// true is returned.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Returns true without any error event, unlike the other two overloads, so this form of
        /// user upload is accepted silently.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber, int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, DataTable dtFaces)
        {
            return true;
        }

        /// <summary>
        /// Both this overload and the next one report LE_NOT_SUPPORT and return false.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Face data is not stored. Returns false after the error event.
        /// </summary>
        public override bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Reports unsupported and returns false, as does the shorter SetUserInfo overload further
        /// down.
        /// </summary>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Returns null rather than a table, so callers must null-check this overload. The
        /// parameterless GetAllUserInfo returns an empty DataTable instead.
        /// </summary>
        public override DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return null;
        }

        public override bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Returns a new DataTable with no columns after the error event.
        /// </summary>
        public override DataTable GetUserInfo(int dwEnrollNumber)
        {
            DataTable dtUserInfo = new DataTable();
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return dtUserInfo;
        }

        public override DataTable GetAllUserInfo()
        {
            DataTable dtUserInfo = new DataTable();
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return dtUserInfo;
        }

        /// <summary>
        /// Returns -1 for any requested info code, matching GetDeviceStatus.
        /// </summary>
        public override int GetDeviceInfo(int dwInfo)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return -1;
        }

        /// <summary>
        /// Returns an empty firmware string after the error event.
        /// </summary>
        public override string FirmwareVersion()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return string.Empty;
        }

        /// <summary>
        /// Records LE_NO_ERROR before raising ErrorConnectingDevice, so the event carries the
        /// message for that code. Returns an empty string; fingerprints are captured only through
        /// StartEnroll.
        /// </summary>
        public override string ReadFingerPrint()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NO_ERROR;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return string.Empty;
        }

        /// <summary>
        /// Same handling as ReadFingerPrint: records LE_NO_ERROR, raises the event and returns a
        /// new empty DataTable.
        /// </summary>
        public override DataTable ReadFingerPrintZKUSBv10()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NO_ERROR;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return new DataTable();
        }

        /// <summary>
        /// Identify mode is not supported and returns false after the error event.
        /// </summary>
        public override bool StartIdentifyMode()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// This call and the restart, clear and time calls after it each report LE_NOT_SUPPORT and
        /// return false.
        /// </summary>
        public override bool EnableDevice(bool enable)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool Restart()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool ClearAdministrators()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool ClearAllData()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool SetDeviceTime(int timeZoneGMT)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Leaves _kspIdDevRelations unchanged whatever the key is, and returns false.
        /// </summary>
        public override bool RemoveIDFromHashTable(string key)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// The scanner is reached only through the library's scanner list in ConnectCOM. This path
        /// reports unsupported and returns false.
        /// </summary>
        public override bool ConnectEthernet()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Returns true whatever _connected holds, including after Disconnect or a failed
        /// ConnectCOM, and raises no event.
        /// </summary>
        public override bool CheckConnection()
        {
            return true;
        }

        /// <summary>
        /// Returns true with no error event, so relay requests are accepted without any device
        /// action.
        /// </summary>
        public override bool SwitchRelay(string idDevice, int doorNumber, bool activate)
		{
            try
            {
                return true;
            }
            catch
			{
                _lastError = LastError.LE_NOT_SUPPORT;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
			}

        }

        /// <summary>
        /// Returns void, so the error event is the only sign that the card number was not stored.
        /// </summary>
        public override void SetCardNumber(int index, uint cardNumber)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
        }

        /// <summary>
        /// Reports unsupported and returns false, as ReleaseMovimentsOnBuffer does next.
        /// </summary>
        public override bool RefreshData()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool ReleaseMovimentsOnBuffer()
        {
            try
            {
                throw new Exception();
            }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Real-time reads are accepted as no-ops. Both this method and StopRealTimeReads return
        /// true without an error event.
        /// </summary>
        public override bool StartRealTimeReads()
        {
            return true;
        }

        public override bool StopRealTimeReads()
        {
            return true;
        }

        /// <summary>
        /// This overload returns false. The four-argument UnlockDoor further down returns true
        /// after the same error event.
        /// </summary>
        public override bool UnlockDoor(int delay, int doorNumber)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Beep, PlaySound, ClearLCD and WriteToLCD each return false after the unsupported report.
        /// </summary>
        public override bool Beep(int delayMS)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool PlaySound(int index)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool ClearLCD()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        public override bool WriteToLCD(int row, int col, string text)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Returns -1 for any status code, matching GetDeviceInfo.
        /// </summary>
        public override int GetDeviceStatus(int dwInfo)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return -1;
        }

        /// <summary>
        /// Returns a new empty DataTable after the error event. GetNewRecords also ends by calling
        /// this method.
        /// </summary>
        public override DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            DataTable dt = new DataTable();
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return dt;
        }

        /// <summary>
        /// Returns an empty product code after the error event.
        /// </summary>
        public override string ProductCode()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return string.Empty;
        }

        /// <summary>
        /// Returns the table built by AccessUtils.GenerateFingerStrTable without adding anything to
        /// it, so callers get that table's layout.
        /// </summary>
        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            DataTable dt = AccessUtils.AccessUtils.GenerateFingerStrTable();
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return dt;
        }

        /// <summary>
        /// Records LE_ERROR_SETTING_ACCESS_PERIOD_TIME instead of LE_NOT_SUPPORT, so its error
        /// event carries that code's message. Returns false.
        /// </summary>
        public override bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_ERROR_SETTING_ACCESS_PERIOD_TIME;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// From here through SetTZInfo, the access-control setters raise the unsupported error but
        /// return true, so a caller that checks only the result carries on.
        /// </summary>
        public override bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Same as SetUserTZ: error event, then true.
        /// </summary>
        public override bool EnableUser(int enrollNumber, bool enable)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Same as SetUserTZ: error event, then true.
        /// </summary>
        public override bool SetUserGroup(int enrollNumber, string idGroup, int userGroup)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Same as SetUserTZ: error event, then true.
        /// </summary>
        public override bool SetGroupTZ(int groupId, ArrayList timeZoneIds)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Same as SetUserTZ: error event, then true.
        /// </summary>
        public override bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Raises the unsupported error, then calls GetGeneralLogData, which raises it a second
        /// time. The result is GetGeneralLogData's empty DataTable.
        /// </summary>
        public override DataTable GetNewRecords()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return GetGeneralLogData(false, DateTime.Now, DateTime.Now);
        }

        /// <summary>
        /// Returns true after the error event, while the parameterless Restart returns false.
        /// </summary>
        public override bool Restart(string idDevice)
        {
            try
            { throw new Exception(); }
            catch (Exception)
            {

            }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Returns true after the error event, unlike the two-argument UnlockDoor, which returns
        /// false.
        /// </summary>
        public override bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing)
        {
            try
            { throw new Exception(); }
            catch (Exception)
            {

            }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Reports unsupported and returns false.
        /// </summary>
        public override bool ReadCard()
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Weekly and holiday time-zone values are ignored. Returns true after the error event.
        /// </summary>
        public override bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3, int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3, int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1, int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3)
        {
            try
            { throw new Exception(); }
            catch (Exception)
            {

            }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Returns true after the error event, like the other access setters.
        /// </summary>
        public override bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId)
        {
            try
            { throw new Exception(); }
            catch (Exception)
            {

            }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// This and the next three members exist only to satisfy ISynchronizeInvoke for the
        /// UFScannerManager constructor. Each one throws NotSupportedException, so any marshalling
        /// request made through them fails with that exception.
        /// </summary>
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            throw new NotSupportedException();
        }

        public object EndInvoke(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public object Invoke(Delegate method, object[] args)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reading InvokeRequired also throws, rather than returning a value.
        /// </summary>
        public bool InvokeRequired
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Records LE_NO_ERROR, raises ErrorConnectingDevice with its text and returns false. The
        /// two shorter SetEnrollData overloads record LE_NOT_SUPPORT instead.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint)
        {
            try
            {
                throw new Exception();
            }
            catch
            { }
            _lastError = LastError.LE_NO_ERROR;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Returns an empty tag string after the error event.
        /// </summary>
        public override string ReadTag()
        {
            try
            {
                throw new Exception();
            }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return "";
        }

        /// <summary>
        /// Reports unsupported and returns false.
        /// </summary>
        public override bool WriteTag(string tagNumber)
        {
            try
            {
                throw new Exception();
            }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Returns null. Enrolled templates are delivered only through the EnrollFingerUSB event
        /// raised by StartEnroll.
        /// </summary>
        public override byte[] StartEnrollWithReturn(int userId, int fingerID)
        {
            try
            {
                throw new Exception();
            }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return null;
        }

        /// <summary>
        /// Returns an empty card string after the error event.
        /// </summary>
        public override string ReadCardWithReturn()
        {
            try
            {
                throw new Exception();
            }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return "";
        }

        /// <summary>
        /// Returns an empty string after the error event, as ReadConfig does next.
        /// </summary>
        public override string ReadSystemInfo()
        {
            try
            {
                throw new Exception();
            }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return "";
        }

        public override string ReadConfig()
        {
            try
            {
                throw new Exception();
            }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return "";
        }

        /// <summary>
        /// Network settings are ignored. Returns true after the error event.
        /// </summary>
        public override bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Returns true after the error event, as deleteInbioMultiCard does next.
        /// </summary>
        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        public override bool deleteInbioMultiCard(string index, string group)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return true;
        }

        /// <summary>
        /// Palm templates are not stored. Returns false after the error event.
        /// </summary>
        public override bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template)
        {
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// strResult is assigned first because an out parameter must be set before the method
        /// returns. It stays empty.
        /// </summary>
        public override bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult)
        {
            strResult = "";
            try
            { throw new Exception(); }
            catch { }
            _lastError = LastError.LE_NOT_SUPPORT;
            _lastErrorString = GetStringFromLastError();
            ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            return false;
        }

        /// <summary>
        /// Returns true with no error event.
        /// </summary>
        public override bool SendInbioInformation()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty path without taking any screenshot or raising an error event.
        /// </summary>
        public override string ScreenShot(string path)
        {
            return "";
        }

        /// <summary>
        /// This LED panel call and the next two return true with no device action and no error
        /// event.
        /// </summary>
        public override bool SendTextLedPanel(int window, string text, string color, int font)
        {
            return true;
        }

        public override bool SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height)
        {
            return true;
        }

        public override bool SendPictureLedPanel(int window, int width, int height, string picture)
        {
            return true;
        }

        /// <summary>
        /// This call and the Suprema door, authentication and system configuration calls after it
        /// return true without using m_Scanner or raising an error event.
        /// </summary>
        public override bool SupremaRemoveDoor()
        {
            return true;
        }

        public override bool SupremaAddDoor(string doorName, int timeout, int relay, int doorPort, int doorSwitchType)
        {
            return true;
        }

        public override bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout)
        {
            return true;
        }

        public override bool SupremSystemConfig(int timezone, bool syncTime, bool useInterphone, bool keyEncrypted, bool useJobCode, bool useAlphanumericID, int cameraFrequency, bool secureTamper)
        {
            return true;
        }
        /// <summary>
        /// Returns true with no device action and no error event.
        /// </summary>
        public override bool ClearCountPeople()
        {
            return true;
        }
        #endregion
    }
}
