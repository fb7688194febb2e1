// Stand-in for the Suprema USB fingerprint scanner and its SDK (no registry serves it; it drives a device).
// A finger placed on the scanner is a file appearing in its folder; the template is derived from that file's bytes.
// A failed capture leaves the last captured image in place, as the scanner's image buffer does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Suprema
{
    public class UFScanner
    {
        readonly string _folder;
        readonly HashSet<string> _captured = new HashSet<string>();
        byte[] _image;
        volatile bool _abort;

        public UFScanner(string folder)
        {
            _folder = folder;
        }

        public bool DetectCore { get; set; }
        public int TemplateSize { get; set; }
        public int Timeout { get; set; }

        public UFS_STATUS CaptureSingleImage()
        {
            _abort = false;
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                string file = Directory.GetFiles(_folder).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault(f => !_captured.Contains(f));
                if (file != null)
                {
                    _captured.Add(file);
                    _image = File.ReadAllBytes(file);
                    return UFS_STATUS.UFS_OK;
                }
                if (_abort || watch.ElapsedMilliseconds >= Timeout)
                    return UFS_STATUS.UFS_ERR_CAPTURE_FAILED;
                Thread.Sleep(50);
            }
        }

        public UFS_STATUS Extract(byte[] template, out int quality, out int area)
        {
            quality = 0;
            area = 0;
            if (_image == null || _image.Length == 0)
                return UFS_STATUS.UFS_ERR_CAPTURE_FAILED;
            for (int i = 0; i < TemplateSize; i++)
                template[i] = _image[(long)i * _image.Length / TemplateSize];
            area = _image.Length;
            quality = _image.Distinct().Count() * 100 / 256;
            return UFS_STATUS.UFS_OK;
        }

        public UFS_STATUS AbortCapturing()
        {
            _abort = true;
            return UFS_STATUS.UFS_OK;
        }
    }
}
