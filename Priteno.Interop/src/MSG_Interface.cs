/*
 * Bridges a native string-translation callback to a managed event. A DelegateCnvStrLang pointing
 * at OnCnvStrLangC can be handed to the native library through MSG_Interop.SetOnCnvStrLang. On
 * each call it fills the shared myTranslateArgs with the section and tag, raises the handlers
 * combined into the private delegate, and copies the Mes text back into the caller's buffer.
 * MSG_Interop also converts text directly through the same library.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Priteno.Interop
{
	/// <summary>
	/// Summary description for MSG_Interface.
	/// </summary>
    public class MSG_Interface
    {
        public delegate bool MSGTranlateEventHandler(object obj, MSGTranslateArgs e);
        public event MSGTranlateEventHandler OnTranslate
        {
            add { h = (MSGTranlateEventHandler)Delegate.Combine(h, value); }
            remove { h = (MSGTranlateEventHandler)Delegate.Remove(h, value); }
        }

        public DelegateCnvStrLang OnCnvStrLangDelegate;
        public DelegateCnvStrLang _OnCnvStrLangDelegate;

        public delegate int DelegateCnvStrLang(StringBuilder Section, StringBuilder Tag, ref StringBuilder Mes);

        public class MSG_Interop
        {
            [DllImport("Mylibdw.dll", EntryPoint = "_SetOnCnvStrLang@4", CharSet = CharSet.Ansi)]
            public static extern DelegateCnvStrLang SetOnCnvStrLang(DelegateCnvStrLang y);
            [DllImport("Mylibdw.dll", EntryPoint = "_CnvStrLangC@8", CharSet = CharSet.Auto)]
            private static extern IntPtr CnvStrLangCPtr(StringBuilder Section, StringBuilder Value);
            public static StringBuilder CnvStrLangC(StringBuilder Section, StringBuilder Value)
            {
                // The native function returns a pointer to a string, which is read with the
                // platform's default character set and copied into a new StringBuilder.
                return new StringBuilder(Marshal.PtrToStringAuto(CnvStrLangCPtr(Section, Value)));
            }
        }
        public class MSGTranslateArgs : EventArgs
        {
            protected int _Id;
            protected string _Section, _Tag, _Mes;

            public int Id
            {
                get { return _Id; }
                set { _Id = value; }
            }
            public string Section
            {
                get { return _Section; }
                set { _Section = value; }
            }
            public string Tag
            {
                get { return _Tag; }
                set { _Tag = value; }
            }
            public string Mes
            {
                get { return _Mes; }
                set { _Mes = value; }
            }
            public int Init()
            {
                Section = "";
                Tag = "";
                Mes = "";
                Id = 0;
                return 1;
            }
        }
        /// <summary>
        /// One instance is reused for every callback: Section, Tag and Id are overwritten each
        /// call, but Mes keeps the previous call's text unless a handler sets it; Init resets all
        /// four.
        /// </summary>
        public MSGTranslateArgs myTranslateArgs = new MSGTranslateArgs();
        private MSGTranlateEventHandler h;

        ~MSG_Interface()
        {
        }
        public int OnCnvStrLangC(StringBuilder Section, StringBuilder Tag, ref StringBuilder Mes)
        {
            myTranslateArgs.Section = Section.ToString();
            myTranslateArgs.Tag = Tag.ToString();
            // Section "ERROR" and Tag "Missing" give the key "[ERROR].Missing=", whose string hash
            // becomes Id.
            String sv = "["+ myTranslateArgs.Section + "]." +myTranslateArgs.Tag+"=";
            myTranslateArgs.Id = sv.GetHashCode();

            StringBuilder	sb;
            String msg;
            try
            {
                // A handler returning true ends the call with 1 and leaves Mes untouched; with
                // false, or if a handler throws, the text in myTranslateArgs.Mes is handed back
                // through Mes and the result is 0.
                if (h(this, myTranslateArgs))
                {
                    return 1;
                }
            }
            catch (Exception)
            {
                msg = myTranslateArgs.ToString();
            }
            // The caller's reference is replaced by a new builder with capacity 256, not written
            // into.
            sb = new StringBuilder(myTranslateArgs.Mes, 256);
            Mes = sb;
            return 0;
        }

    }

}
