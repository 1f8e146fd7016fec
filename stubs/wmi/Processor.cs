// Stand-in for the WMI wrapper class ROOT.CIMV2.Win32.Processor (generated from Win32_Processor on
// Windows). WMI is not implemented on Mono, so this one reads the processor from /proc/cpuinfo.
// Only the members the project calls: the constructor taking the DeviceID, and ProcessorId.
using System;
using System.Collections.Generic;
using System.IO;

namespace ROOT.CIMV2.Win32
{
    public class Processor
    {
        private const string CpuInfoFile = "/proc/cpuinfo";

        private readonly Dictionary<string, string> mFields = new Dictionary<string, string>();

        /// <summary>
        /// Reads the processor whose DeviceID is pDeviceID ("cpu0", "cpu1", ...).
        /// </summary>
        public Processor(string pDeviceID)
        {
            int lIndex;
            if (pDeviceID == null || !pDeviceID.StartsWith("cpu") || !int.TryParse(pDeviceID.Substring(3), out lIndex))
                return;
            if (!File.Exists(CpuInfoFile))
                return;
            int lCurrent = -1;
            foreach (string lLine in File.ReadAllLines(CpuInfoFile))
            {
                int lColon = lLine.IndexOf(':');
                if (lColon < 0)
                    continue;
                string lKey = lLine.Substring(0, lColon).Trim();
                string lValue = lLine.Substring(lColon + 1).Trim();
                if (lKey == "processor")
                    int.TryParse(lValue, out lCurrent);
                else if (lCurrent == lIndex)
                    mFields[lKey] = lValue;
            }
        }

        /// <summary>
        /// The CPUID signature (family, model, stepping) as 8 hex digits; null when the processor
        /// is not found, as WMI gives null for an unset property.
        /// </summary>
        public string ProcessorId
        {
            get
            {
                int lFamily, lModel, lStepping;
                string lValue;
                if (!mFields.TryGetValue("cpu family", out lValue) || !int.TryParse(lValue, out lFamily)
                    || !mFields.TryGetValue("model", out lValue) || !int.TryParse(lValue, out lModel))
                    return null;
                if (!mFields.TryGetValue("stepping", out lValue) || !int.TryParse(lValue, out lStepping))
                    lStepping = 0;
                int lBaseFamily = Math.Min(lFamily, 15);
                int lExtFamily = lFamily - lBaseFamily;
                int lSignature = (lStepping & 0xF) | ((lModel & 0xF) << 4) | (lBaseFamily << 8)
                    | (((lModel >> 4) & 0xF) << 16) | ((lExtFamily & 0xFF) << 20);
                return lSignature.ToString("X8");
            }
        }
    }
}
