using System;
using System.IO;

using Xunit;

// WMI_DATA is process-wide, so the tests that set it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    static class Machine
    {
        /// <summary>Writes a machine file for the WMI stand-in with these rows and points WMI_DATA at it.</summary>
        public static void Rows(string rows)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<machine>" + rows + "</machine>");
            Environment.SetEnvironmentVariable("WMI_DATA", path);
        }

        public static string Device(string pnpDeviceId, string pnpClass, string name)
        {
            return "<Win32_PnPEntity PNPDeviceID=\"" + pnpDeviceId.Replace("&", "&amp;") + "\" PNPClass=\"" + pnpClass + "\" Name=\"" + name + "\" />";
        }
    }
}
