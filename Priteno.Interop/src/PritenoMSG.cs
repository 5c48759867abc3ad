/*
 * Wraps one MSG_Interface instance as a component whose Active state is reference-counted: the
 * first RegisterComponent switches it on, and UnRegisterComponent switches it off when the count
 * returns to 0. Switching Active installs MSGInstance.OnCnvStrLangC through SetOnCnvStrLang. A
 * failure there flags the DLLs as not loaded, and later switches then skip native calls. Translate
 * uses OnCnvStrLangC unless NativeMode is set and the DLLs are loaded, and the instance's
 * translate notifications are passed on to this class's OnTranslate subscribers.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Priteno.Interop
{
    public class PritenoMSG : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created after InitializeComponent in both constructors, with its OnTranslate wired to
        /// PritenoMSG_OnTranslate.
        /// </summary>
        private MSG_Interface MSGInstance;
        private MSG_Interface.MSGTranslateArgs FTransArgs;
        public delegate bool MSGTranlateEventHandler(object sender, MSG_Interface.MSGTranslateArgs e);
        private MSGTranlateEventHandler OnTranlate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #region Declare Class internal members

        /// <summary>
        /// Set by callers or by a failed activation; while it is true, the Active setter makes no
        /// native calls and Translate uses the managed lookup.
        /// </summary>
        private bool FPritenoDllsNotLoaded = false;
        /// <summary>
        /// Counts registrations, not distinct components: registering the same component twice
        /// needs two unregistrations before Active switches off.
        /// </summary>
        private int FActiveComponents = 0;
        /// <summary>
        /// Starts false and nothing in this class changes it, so Translate takes the OnCnvStrLangC
        /// path.
        /// </summary>
        private bool NativeMode = false;
        private bool FInternalActive = false;
        private bool FActive = false;

        #endregion

        public PritenoMSG()
        {
            InitializeComponent();
            MSGInstance = new MSG_Interface();
            this.MSGInstance.OnTranslate += new MSG_Interface.MSGTranlateEventHandler(PritenoMSG_OnTranslate);
        }

        public PritenoMSG(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            MSGInstance = new MSG_Interface();
            this.MSGInstance.OnTranslate += new MSG_Interface.MSGTranlateEventHandler(PritenoMSG_OnTranslate);
        }

        public bool PritenoDllsNotLoaded
        {
            get
            {
                return FPritenoDllsNotLoaded;
            }

            set
            {
                FPritenoDllsNotLoaded = value;
            }
        }

        public MSG_Interface.MSGTranslateArgs TransArgs
        {
            get
            {
                if (MSGInstance != null)
                    return MSGInstance.myTranslateArgs;
                else
                    return null;
            }

            set
            {
                FTransArgs = value;
            }
        }

        /// <summary>
        /// Returns 0 when Active is on after counting, and -9999 for a null component or when
        /// activation failed; only the count reaching 1 tries activation, so a failure is not
        /// retried while the count stays above 0.
        /// </summary>
        public int RegisterComponent(System.ComponentModel.Component C)
        {
            if (C != null)
            {
                FActiveComponents++;

                if (FActiveComponents == 1)
                    Active = true;

                if (!Active)
                    return -9999;
                else
                    return 0;
            }
            else
                return -9999;
        }

        /// <summary>
        /// Null is ignored; going from 1 to 0 switches Active off.
        /// </summary>
        public void UnRegisterComponent(System.ComponentModel.Component C)
        {
            if (C != null)
            {

                FActiveComponents--;

                if (FActiveComponents == 0)
                    Active = false;
            }
        }
        /// <summary>
        /// Synchronized add and remove lock on this instance, so subscriptions changed from several
        /// threads do not lose updates to OnTranlate.
        /// </summary>
        public event MSGTranlateEventHandler OnTranslate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnTranlate += (value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnTranlate -= (value); }
        }

        /// <summary>
        /// Does nothing when no subscriber is attached. Always returns false
        /// whatever the subscribers return.
        /// </summary>
        private bool PritenoMSG_OnTranslate(object sender, MSG_Interface.MSGTranslateArgs e)
        {
            // The local copy keeps a subscriber removed on another thread between the null check
            // and the call from causing a null invocation.
            MSGTranlateEventHandler handler = OnTranlate;
            if (handler != null)
                handler(sender, e);

            return false;
        }

        public bool Active
        {
            get
            {
                return FActive;
            }

            set
            {
                FInternalActive = false;
                if (FActive != value)
                {
                    if (!DesignMode)
                    {
                        // With the DLLs flagged as not loaded, or in design mode, FActive still
                        // follows the request; only the native calls are skipped.
                        if (!FPritenoDllsNotLoaded)
                        {
                            if (value)
                            {
                                try
                                {
                                    if (NativeMode)
                                        MSGInstance.OnCnvStrLangDelegate = null;
                                    else
                                    {
                                        MSGInstance.OnCnvStrLangDelegate = new MSG_Interface.DelegateCnvStrLang(MSGInstance.OnCnvStrLangC);
                                        // The delegate is held in
                                        // MSGInstance.OnCnvStrLangDelegate, so the object handed
                                        // to SetOnCnvStrLang stays referenced from managed code.
                                        MSGInstance._OnCnvStrLangDelegate = MSG_Interface.MSG_Interop.SetOnCnvStrLang(MSGInstance.OnCnvStrLangDelegate);
                                    }
                                }
                                catch (Exception ex_Msg)
                                {
                                    FPritenoDllsNotLoaded = true;
                                    // Forcing value to false keeps FActive false, so
                                    // RegisterComponent reports -9999.
                                    value = false;
                                }
                            }
                            else
                            {
                                MSGInstance.OnCnvStrLangDelegate = new MSG_Interface.DelegateCnvStrLang(MSGInstance.OnCnvStrLangC);
                                MSGInstance._OnCnvStrLangDelegate = MSG_Interface.MSG_Interop.SetOnCnvStrLang(MSGInstance.OnCnvStrLangDelegate);
                            }


                        }
                    }

                    FActive = value;
                    FInternalActive = FActive;
                }
            }
        }



        /// <summary>
        /// Each buffer has capacity 256; the result is Active, not whether a text was found, so Msg
        /// is filled even when Active is false.
        /// </summary>
        public bool Translate(String Section, String IdMsg, ref String Msg)
        {
            StringBuilder SB_Section = new StringBuilder(Section, 256);
            StringBuilder SB_IdMsg = new StringBuilder(IdMsg, 256);
            StringBuilder SB_Msg = new StringBuilder(256);

            if ((FPritenoDllsNotLoaded == true) || (NativeMode == false))
                MSGInstance.OnCnvStrLangC(SB_Section, SB_IdMsg, ref SB_Msg);
            else
                SB_Msg = MSG_Interface.MSG_Interop.CnvStrLangC(SB_Section, SB_IdMsg);

            Msg = SB_Msg.ToString();
            return Active;
        }

    }  // end class PritenoMSG
}
