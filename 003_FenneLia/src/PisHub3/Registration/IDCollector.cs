using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace PisHub3.Registration
{
    /// <summary>
    /// Identifikatori računala za registraciju: disk, matična ploča i procesor (WMI).
    /// Gdje WMI nije dostupan (Mono, Linux) identifikatori se izvode iz /etc/machine-id, odnosno naziva računala.
    /// </summary>
    class IDCollector
    {
        public string DiskId()
        {
            return Wmi("SELECT SerialNumber FROM Win32_DiskDrive", "SerialNumber") ?? MachineId().Substring(0, 12);
        }

        public string MotherBoardID()
        {
            return Wmi("SELECT SerialNumber FROM Win32_BaseBoard", "SerialNumber") ?? MachineId().Substring(12, 10);
        }

        public string CpuId()
        {
            return Wmi("SELECT ProcessorId FROM Win32_Processor", "ProcessorId") ?? MachineId().Substring(22, 10);
        }

        public List<string> GetHwIdList()
        {
            return new List<string> { DiskId(), MotherBoardID(), CpuId() };
        }

        /// <summary>
        /// Prva neprazna vrijednost svojstva iz WMI upita; null ako WMI nije dostupan
        /// </summary>
        string Wmi(string query, string property)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher(query))
                {
                    foreach (ManagementBaseObject mo in searcher.Get())
                    {
                        object val = mo[property];
                        if (val != null && val.ToString().Trim().Length > 0)
                        {
                            return val.ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// 32 heksadecimalna znaka stalna za ovo računalo
        /// </summary>
        string MachineId()
        {
            string src = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
            if (src.Length == 0)
            {
                src = Environment.MachineName;
            }
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(src))).Replace("-", "");
            }
        }
    }
}
