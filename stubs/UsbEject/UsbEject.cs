// Stand-in for the UsbEject library (Windows SetupAPI/cfgmgr32 volume enumeration and safe removal),
// which no registry serves. It lists this machine's mounted volumes from /proc/mounts, marks those on
// a removable block device (/sys/block/<dev>/removable) as USB, and ejects by unmounting.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace UsbEject.Library
{
    public class Device
    {
        public string FriendlyName;
        protected string MountPoint;

        // Returns null on success, the error text otherwise.
        public string Eject(bool allowUI)
        {
            try
            {
                Process p = Process.Start(new ProcessStartInfo("umount", "\"" + MountPoint + "\"") { UseShellExecute = false, RedirectStandardError = true });
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0 ? null : err;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }

    public class Volume : Device
    {
        public bool IsUsb;
        public string LogicalDrive;
        public List<Device> Disks = new List<Device>();

        public Volume(string blockDevice, string mountPoint)
        {
            LogicalDrive = MountPoint = mountPoint;
            string disk = Path.GetFileName(blockDevice).TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
            string sys = "/sys/block/" + disk;
            IsUsb = File.Exists(Path.Combine(sys, "removable")) && File.ReadAllText(Path.Combine(sys, "removable")).Trim() == "1";
            string model = Path.Combine(sys, "device/model");
            Device d = new Device();
            d.FriendlyName = (File.Exists(model) ? File.ReadAllText(model).Trim() : disk) + " USB Device";
            Disks.Add(d);
            FriendlyName = d.FriendlyName;
        }
    }

    public class VolumeDeviceClass
    {
        public List<Device> Devices = new List<Device>();

        public VolumeDeviceClass()
        {
            foreach (string line in File.ReadAllLines("/proc/mounts"))
            {
                string[] f = line.Split(' ');
                if (f.Length > 1 && f[0].StartsWith("/dev/"))
                    Devices.Add(new Volume(f[0], f[1].Replace("\\040", " ")));
            }
        }
    }
}
