using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace BackEnd.Tests
{
    public class InstallerAndScanCadTests
    {
        [Fact]
        public void Commit_WritesInstallTxt_ThenFailsToStartTheMissingSetup()
        {
            string dir = Path.Combine(Path.GetTempPath(), "inst" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Users", "jdoe", "Desktop"));
            string old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            try
            {
                var installer = new DLL_InstallerManager.myInstaller();
                Assert.ThrowsAny<Win32Exception>(() => installer.Commit(new Hashtable()));
            }
            finally { Directory.SetCurrentDirectory(old); }
            string[] lines = File.ReadAllLines(Path.Combine(dir, "Users", "jdoe", "Desktop", "install.txt"));
            Assert.Equal(dir, lines[0]);
            Assert.EndsWith("SourceCAD\\start.exe", lines[1]);
        }

        [Fact]
        public void ScanCadDefault_Main_WritesTheDefaultsUnderHkcu()
        {
            Type program = Assembly.Load("ScanCadDefault").GetType("ScanCadDefault.Program");
            program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Beldevan Molatura\ScanCAD\Colors"))
                Assert.Equal("0,0.000,RGB(0,128,128)", key.GetValue("General02"));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Beldevan Molatura\ScanCAD\Display"))
                Assert.Equal("20,0.000,", key.GetValue("ScrollKeyRatio"));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Beldevan Molatura\ScanCAD\General"))
                Assert.Equal(@"0,0.000,C:\BRATATRA\DXF\", key.GetValue("ExportDir"));
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"Software\Beldevan Molatura\ScanCAD\Settings"));
        }
    }
}
