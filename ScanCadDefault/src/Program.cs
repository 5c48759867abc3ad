/*
 * Writes a fixed set of default settings into the current user's registry under one application
 * key. It first makes sure four subkeys exist, then opens three of them for writing and stores
 * string values in each. The Settings subkey is created but gets no values. Running it again
 * overwrites the same values and so restores the defaults.
 */
using Microsoft.Win32;

namespace ScanCadDefault {
    class Program {
        static void Main(string[] args) {

            // The per-user hive means the defaults apply only to the account that runs the
            // program.
            RegistryKey k = Registry.CurrentUser;

            // These creations must come before the OpenSubKey calls below, because OpenSubKey
            // returns null for a missing key and the SetValue calls would then throw.
            k.CreateSubKey(@"Software\Beldevan Molatura\ScanCAD\Colors");
            k.CreateSubKey(@"Software\Beldevan Molatura\ScanCAD\Display");
            k.CreateSubKey(@"Software\Beldevan Molatura\ScanCAD\General");
            k.CreateSubKey(@"Software\Beldevan Molatura\ScanCAD\Settings");

            //colori
            RegistryKey col = k.OpenSubKey(@"Software\Beldevan Molatura\ScanCAD\Colors", true);
            // Every value here has the same layout: an integer, then 0.000, then text after the
            // second comma. SetValue replaces any value that is already stored.
            col.SetValue("General00", @"0,0.000,RGB(239,249,246)", RegistryValueKind.String);
            col.SetValue("General01", @"0,0.000,RGB(229,239,236)", RegistryValueKind.String);
            col.SetValue("General02", @"0,0.000,RGB(0,128,128)", RegistryValueKind.String);
            col.SetValue("General03", @"0,0.000,RGB(192,192,192)", RegistryValueKind.String);
            col.SetValue("General04", @"0,0.000,RGB(255,128,0)", RegistryValueKind.String);
            col.SetValue("General05", @"0,0.000,RGB(0,0,0)", RegistryValueKind.String);
            col.SetValue("General06", @"0,0.000,RGB(128,0,64)", RegistryValueKind.String);
            col.SetValue("General07", @"0,0.000,RGB(255,0,128)", RegistryValueKind.String);
            col.SetValue("General08", @"0,0.000,RGB(128,0,64)", RegistryValueKind.String);
            col.SetValue("General09", @"0,0.000,RGB(255,0,128)", RegistryValueKind.String);

            //display
            RegistryKey disp = k.OpenSubKey(@"Software\Beldevan Molatura\ScanCAD\Display", true);
            // Display values leave the text after the second comma empty, and only the leading
            // integer differs between them.
            disp.SetValue("InflateDragRatio", @"2,0.000,", RegistryValueKind.String);
            disp.SetValue("ScrollKeyRatio", @"20,0.000,", RegistryValueKind.String);
            disp.SetValue("ScrollMouseRatio", @"1,0.000,", RegistryValueKind.String);
            disp.SetValue("ShortcutsPELLATRA", @"0,0.000,", RegistryValueKind.String);
            disp.SetValue("VideoRes", @"0,0.000,", RegistryValueKind.String);
            disp.SetValue("WheelMouseRatio", @"5,0.000,", RegistryValueKind.String);

            //general
            RegistryKey gen = k.OpenSubKey(@"Software\Beldevan Molatura\ScanCAD\General", true);
            // The directory text keeps its trailing backslash inside the stored string.
            gen.SetValue("ExportDir", @"0,0.000,C:\BRATATRA\DXF\", RegistryValueKind.String);
            gen.SetValue("InputDir", @"0,0.000,C:\BRATATRA\DAT\", RegistryValueKind.String);
            gen.SetValue("Language", @"0,0.000,", RegistryValueKind.String);
            gen.SetValue("Pollici", @"0,0.000,", RegistryValueKind.String);
        }
    }
}
