/*
 * Holds the path helper used by OW_Interface.CncFolder and a class whose static constructor
 * creates a named system mutex the first time the class is used.
 */
using System;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using System.Threading;


namespace Priteno.Interop
{
    internal class PritenoUtils
    {
        public static String SlashedPath(String Path)
        {
            // Appends one backslash to any non-empty path, so C:\cnc gives C:\cnc\; null and ""
            // both give "".
            if (Path != null && Path.Length > 0)
                return Path + "\\";
            else return "";
        }
    }
    public class StartInteropClass
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool ReleaseMutex(SafeWaitHandle hMutex);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern SafeWaitHandle OpenMutex(
            uint dwDesiredAccess,
            bool bInitialOwner,
            string lpName);

        static Mutex handleValue = null;

        static StartInteropClass()
        {
            // Created without initial ownership; if a mutex with this name already exists, that
            // one is opened.
            handleValue = new Mutex(false, "PRITENO_INTEROP");// wait handle .
            Console.WriteLine("costruisco mutex ");
        }
        /// <summary>
        /// The mutex is created without initial ownership, so no instance holds it and there is
        /// nothing to release.
        /// </summary>
        ~StartInteropClass()
        {
        }
    }
}
