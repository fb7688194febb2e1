// Stand-in for the Suprema USB fingerprint scanner and its SDK (no registry serves it; it drives a device).
// It attaches one scanner when SUPREMA_SCANNER_DIR names an existing folder: see UFScanner.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Suprema
{
    public enum UFS_STATUS
    {
        UFS_OK,
        UFS_ERR_ALREADY_INITIALIZED,
        UFS_ERR_CAPTURE_FAILED
    }

    public class UFScannerManager
    {
        static bool _initialized;

        public UFScannerManager(ISynchronizeInvoke synchronizingObject)
        {
        }

        public List<UFScanner> Scanners { get; } = new List<UFScanner>();

        public UFS_STATUS Init()
        {
            if (_initialized)
                return UFS_STATUS.UFS_ERR_ALREADY_INITIALIZED;
            _initialized = true;
            string folder = Environment.GetEnvironmentVariable("SUPREMA_SCANNER_DIR");
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                Scanners.Add(new UFScanner(folder));
            return UFS_STATUS.UFS_OK;
        }

        public UFS_STATUS Uninit()
        {
            Scanners.Clear();
            _initialized = false;
            return UFS_STATUS.UFS_OK;
        }
    }
}
