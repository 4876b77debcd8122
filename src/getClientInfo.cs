/*
 * Collects identifying details of this machine: the host name, the first processor's ID, the first
 * physical medium's serial number, and an IP address returned by the web service. The hardware and
 * IP lookups catch their own failures and return a fallback string ("None" or the loopback
 * address) instead of throwing.
 */
using System;
using System.Net;
using System.Management;

namespace TimeCloseComputer
{
    public class getClientInfo
    {
        public String GetHostName()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// 获取cpuID
        /// </summary>
        /// <returns></returns>
        public String GetCpuId()
        {
            String cpuId = "None";
            try
            {
                using (ManagementClass mySearch = new ManagementClass("Win32_Processor"))
                using (ManagementObjectCollection myCollection = mySearch.GetInstances())
                {
                    // Only the first processor instance is read, because the break below ends the
                    // loop. An empty collection leaves cpuId as "None".
                    foreach (ManagementObject obj in myCollection)
                    {
                        if (obj.Properties["ProcessorID"] == null)
                        {
                            cpuId = "None";
                        }
                        else
                        {
                            cpuId = obj.Properties["ProcessorID"].Value.ToString().Trim();
                        }
                        break;
                    }
                    return cpuId;
                }
            }
            catch
            {
                return cpuId;
            }

        }

        /// <summary>
        /// 获取硬盘ID
        /// </summary> 
        /// <returns></returns>
        public String GetMainHardDiskId()
        {
            String HardDiskId = "None";
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia"))
                using (ManagementObjectCollection disks = searcher.Get())
                {
                    // As with the CPU, only the first medium is used, and with no media the method
                    // returns "None".
                    foreach (ManagementObject mo in disks)
                    {
                        if (mo["SerialNumber"] == null)
                        {
                            HardDiskId = "None";
                        }
                        else
                        {
                            HardDiskId = mo["SerialNumber"].ToString().Trim();
                        }
                        break;
                    }
                    return HardDiskId;
                }
            }
            catch
            {
                return HardDiskId;
            }
        }

        /// <summary>
        /// 获取本机IP
        /// </summary>
        /// <returns></returns>
        public String GetIP()
        {
            ServiceReference1.Service1SoapClient ws = null;
            try
            {
                ws = new ServiceReference1.Service1SoapClient();
                String ip = ws.GetWebClientIp();
                // Close runs only after a successful call. On failure the catch aborts instead,
                // because Close on a faulted WCF channel would throw again.
                ws.Close();
                return ip;
            }
            catch
            {
                // ws is still null if the constructor itself failed, so there is no channel to
                // abort.
                if (ws != null)
                {
                    ws.Abort();
                }
                // Any failure, including an unreachable service, yields the loopback address.
                return "127.0.0.1";
            }
        }
    }
}
