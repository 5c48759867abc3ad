/*
 * Exchanges blocks of integers with a PLC through an OPC server, and turns them into or out of the
 * cutting data held in the shared global object. The constructor loads server, group, browse paths
 * and block lengths from the global object, connects, creates a group and walks the namespace. The
 * Read and Write buttons pick a path from the radio choice, rebuild the connection and browse down
 * to the leaf items, which are added to the group. Read values arrive later on OPCGrp_DataChange,
 * which fills PLCdataRead and may run ConvertiDatiPLCinOPT. ConvertiDatiOPTinPLC, CaricaInfoStato
 * and CaricaAnomalia fill PLCdataToWrite, putting the same counter in slots 1 and 54.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using OPC.Data;
using OPC.Data.Interface;


namespace PELLATRA
{
    public partial class FrmOPCDataExchange : Form
    {
        /// <summary>
        /// ProgID handed to OPCSrv.Connect in DoConnect. It is copied from the global settings in
        /// the constructor and shown read-only in txt_Server.
        /// </summary>
        public string selectedOpcSrv;
        /// <summary>
        /// Static, so it is shared by every instance. While true, the next Read/Write path keeps
        /// the connection made by the constructor; once cleared, each call tears the connection
        /// down with Ripulisci and rebuilds it with DoInit. The constructor sets it back to true.
        /// </summary>
        static bool PrimaEntrata = true;
   
        DLL_GLOBAL.Global _Global;
        private string OpcGroupName;
        /// <summary>
        /// Tab-separated browse paths. Each tab-separated part is one BROWSE_DOWN step in
        /// LeggiDatiDaPLC and ScriviDatiAPLC. They are rebuilt by the txt_*_Leave handlers and by
        /// cb_SimPLC.
        /// </summary>
        public string OPCDBcodeR;
        public string OPCDBcodeW;
        public string OPCDBcodeS;
        /// <summary>
        /// Lengths are kept as text and parsed with Convert.ToInt32 where they are used, so text
        /// that is not numeric throws FormatException at that point rather than here.
        /// </summary>
        private string OPCDBLengthW;
        private string OPCDBLengthR;
        private string OPCDBLengthS;
        /// <summary>
        /// Length of the block chosen by the radio buttons. It caps how many values
        /// OPCGrp_DataChange copies and how many DWORD items WriteItem builds. It is set by the
        /// radio handlers, the length Leave handlers and the Shown handler.
        /// </summary>
        public string OPCDBLength;
        public string rootname;
        public bool opc_connected = false;
        /// <summary>
        /// Both are null after Ripulisci and stay null until DoInit creates them again.
        /// </summary>
        public OPC.Data.OpcServer OPCSrv = null;
        public OPC.Data.OpcGroup OPCGrp = null;
        public string itmFullID = null;
        /// <summary>
        /// Client handle of the item added last; OPCGrp_DataChange ignores every other handle. Zero
        /// tells RemoveItem that no item is registered. WriteItem raises it once per element, so
        /// after a write it holds the first handle plus the element count.
        /// </summary>
        public int itmHandleClient = 0;
        /// <summary>
        /// Lower bound of the client-handle range that OPCGrp_WriteComplete accepts;
        /// itmHandleClient is the upper bound.
        /// </summary>
        private int itmHandleClientPrimo = 0;
        /// <summary>
        /// Server handle of the item added last. It is used by RemoveItem and by the single-value
        /// write in WriteItem.
        /// </summary>
        public int itmHandleServer = 0;
        public OPC.Data.Interface.OPCACCESSRIGHTS itmAccessRights = 0;
        /// <summary>
        /// Derived by VT2TypeCode from the item's canonical type. UInt32 marks a single value; any
        /// other code is treated as an int array in OPCGrp_DataChange.
        /// </summary>
        public TypeCode itmTypeCode = TypeCode.Empty;
        public Process thisprocess;
        /// <summary>
        /// Static buffers shared by all instances. ConvertiDatiPLCinOPT, VerificaDatiPLCxCheckW,
        /// btn_view_Click and the 55-slot loops index up to slot 54, so the configured lengths must
        /// be at least 55.
        /// </summary>
        static private int[] PLCdataRead;
        static private int[] PLCdataToWrite;
        /// <summary>
        /// Cleared by PickItem while a read is pending. Set again when array data arrives, and
        /// cleared when LeggiDatiDaPLC fails.
        /// </summary>
        public bool DBReadFinished = true;
        /// <summary>
        /// Set by the Read button: OPCGrp_DataChange converts the data of the PLC when they arrive.
        /// </summary>
        private bool ConvertiAllArrivo = false;

        /// <summary>
        /// InitializeComponent must come before DoInit, because DoInit and DoConnect write to
        /// txt_Server, txt_ServerInfo and the status bar panels. The stored paths carry escapes as
        /// text: a doubled backslash becomes one backslash first, then backslash-t becomes a real
        /// tab.
        /// </summary>
        public FrmOPCDataExchange(DLL_GLOBAL.Global _Glob)
        {
            _Global = _Glob;
            thisprocess = Process.GetCurrentProcess();
            InitializeComponent();
            selectedOpcSrv = _Global.OPCServerName;
            OpcGroupName = _Global.OPCGroupName;
            OPCDBcodeR = _Global.OPCDBcodeR.Replace("\\\\", "\\");
            OPCDBcodeR = OPCDBcodeR.Replace("\\t", "\t");
            OPCDBcodeW = _Global.OPCDBcodeW.Replace("\\\\", "\\");
            OPCDBcodeW = OPCDBcodeW.Replace("\\t", "\t");
            OPCDBcodeS = _Global.OPCDBcodeS.Replace("\\\\", "\\");
            OPCDBcodeS = OPCDBcodeS.Replace("\\t", "\t");
            OPCDBLengthW = _Global.OPCDBLengthW;
            OPCDBLengthR = _Global.OPCDBLengthR;
            OPCDBLengthS = _Global.OPCDBLengthS;

            // Browsing runs only after a successful init, so opc_connected ends up true only when
            // connect, group creation and browse all succeed.
            opc_connected = DoInit();
            rootname = "Root";
            if (opc_connected) opc_connected = DoBrowse(); //Connect and browse
            PrimaEntrata = true;

            // The buffers are sized once from the configured lengths. Editing the length boxes
            // later changes OPCDBLength but does not resize these arrays.
            PLCdataRead = new int[Convert.ToInt32(OPCDBLengthR)];
            PLCdataToWrite = new int[Convert.ToInt32(OPCDBLengthW)];
            DBReadFinished = true;
            countWprec = 0;

        }


        /// <summary>
        /// Each call creates a new server object, connects it, hooks the shutdown event and creates
        /// the group, stopping with false at the first failure. DoConnect and CreateGroup catch
        /// only COMException; any other exception lands in the catch below, which shows it and
        /// returns false.
        /// </summary>
        public bool DoInit()
        {
            try
            {
                txt_Server.Text = selectedOpcSrv;
                #region create opc server
                // Builds a fresh object on every call. Ripulisci must already have disconnected
                // and nulled the previous one.
                OPCSrv = new OPC.Data.OpcServer();

                // connect server
                if (DoConnect(selectedOpcSrv) == false) return false;

                // hook event
                OPCSrv.ShutdownRequested += new ShutdownRequestEventHandler(OPCSrv_ServerShutDown);
                #endregion

                #region create opc group
                // create group 
                if (CreateGroup() == false) return false;
                #endregion

            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "init error! " + exc.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Connects and then queries the server status to fill the info box and the status bar. The
        /// global connection flag is set true on success and false on a COM error. Exceptions that
        /// are not COMException pass up to DoInit.
        /// </summary>
        public bool DoConnect(string progid)
        {
            try
            {
                #region connect server
                OPCSrv.Connect(progid);
                Thread.Sleep(100);
                #endregion

                #region test server and identity
                // The client name carries the process id, so process 4120 registers as "DirectOPC
                // 4120".
                OPCSrv.SetClientName("DirectOPC " + thisprocess.Id);
                SERVERSTATUS pStatus;

                OPCSrv.GetStatus(out pStatus);

                // Starts from the vendor text and appends the version. For example 2, 1 and 305
                // append " ver:2.1.305".
                System.Text.StringBuilder ssb = new System.Text.StringBuilder(pStatus.szVendorInfo, 200);
                ssb.AppendFormat(" ver:{0}.{1}.{2}", pStatus.wMajorVersion, pStatus.wMinorVersion, pStatus.wBuildNumber);

                txt_ServerInfo.Text = ssb.ToString();
                // The server start time comes as a FILETIME and is shown in local time.
                sbpTimeStart.Text = DateTime.FromFileTime(pStatus.ftStartTime).ToString();
                sbpStatus.Text = pStatus.eServerState.ToString();
                _Global.OPCSrvConnecStatus = true;
                #endregion

            }
            catch (COMException exc)
            {
                MessageBox.Show(this, "OPC Server connecting error!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                sbpStatus.Text = "OPC Server connection error !!!!!!! ";
                _Global.OPCSrvConnecStatus = false;
                return false;
                
            }

            return true;
        }

        /// <summary>
        /// Adds an active group with a requested update rate of 500, in milliseconds under OPC DA,
        /// and hooks both async handlers to it. Ripulisci later unhooks one or both of them before
        /// removing the group.
        /// </summary>
        public bool CreateGroup()
        {
            try
            {
                OPCGrp = OPCSrv.AddGroup(OpcGroupName, true, 500);

                OPCGrp.DataChanged += new DataChangeEventHandler(OPCGrp_DataChange);
                OPCGrp.WriteCompleted += new WriteCompleteEventHandler(OPCGrp_WriteComplete);
            }
            catch (COMException exc)
            {
                MessageBox.Show(this, "create group error!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only a hierarchical namespace is walked; for a flat one just the root node is built. The
        /// true/false result becomes opc_connected in the constructor.
        /// </summary>
        public bool DoBrowse()
        {
            try
            {
                OPCNAMESPACETYPE eOrg;
                eOrg = OPCSrv.QueryOrganization();
                TreeNode tnServer = new TreeNode(rootname, 0, 1);
                if (eOrg == OPCNAMESPACETYPE.OPC_NS_HIERARCHIAL)
                {

                    // An empty name with BROWSE_TO moves the browse position to the root of the
                    // namespace, so RecurBrowse starts there.
                    OPCSrv.ChangeBrowsePosition(OPCBROWSEDIRECTION.OPC_BROWSE_TO, "");

                    RecurBrowse(tnServer, 1);
                }

                tnServer.ExpandAll();
                tnServer.EnsureVisible();
            }
            catch (COMException exc)
            {
                MessageBox.Show(this, "browse error!", "DoBrowse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks depth-first: it lists the branches at the current position, then steps down into
        /// each, recurses and steps back up. A null or empty list counts as success. The result of
        /// the inner recursion is not checked, so a COM error in a child shows its own message and
        /// the parent goes on with the next sibling.
        /// </summary>
        public bool RecurBrowse(TreeNode tnParent, int depth)
        {
            try
            {
                System.Collections.ArrayList an;
                OPCSrv.Browse(OPCBROWSETYPE.OPC_BRANCH, out an);
                if (an == null) return true;
                if (an.Count < 1) return true;	// no child
                foreach (string tag in an)
                {
                    TreeNode t = new TreeNode(tag, 0, 1);
                    OPCSrv.ChangeBrowsePosition(OPCBROWSEDIRECTION.OPC_BROWSE_DOWN, tag);
                    RecurBrowse(t, depth + 1);
                    // Stepping back up restores the parent position, so the next sibling name is
                    // resolved against the same parent.
                    OPCSrv.ChangeBrowsePosition(OPCBROWSEDIRECTION.OPC_BROWSE_UP, "");
                }
            }
            catch (COMException exc)
            {
                MessageBox.Show(this, "browse error!", "RecurBrowse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


        #region ASYNC events
        // async event handlers
        protected void OPCGrp_DataChange(object sender, OPC.Data.DataChangeEventArgs e)
        {
            // OPC callbacks arrive on another thread, while this handler updates list boxes.
            // Invoke re-runs it on the UI thread and blocks the callback until it finishes.
            if (this.InvokeRequired)
            {
                DataChangeEventHandler hdlr = new DataChangeEventHandler(OPCGrp_DataChange);
                this.Invoke(hdlr, new object[] { sender, e });
            }
            else
            {
                foreach (OPCItemState sts in e.sts)
                {
                    // Only the item registered by the last PickItem or WriteItem is handled;
                    // results for any other client handle are skipped.
                    if (sts.HandleClient != itmHandleClient) continue;

                    if (OPC.Common.HRESULTS.Succeeded(sts.Error))
                    {
                        string ids = sts.DataValue.ToString();

                        #region check
                        // A UInt32 item is a single value. It goes to slot 0 only, and neither
                        // DBReadFinished nor the conversion is touched.
                        if (itmTypeCode == TypeCode.UInt32)
                        {
                            if (_Global.DebugCiclo) lb_DBRead.Items.Add(sts.DataValue.ToString());
                            PLCdataRead[0] = (int)sts.DataValue;
                        }                            
                        else
                        {
                            int[] msg = (int[])sts.DataValue;
                            // Copies the smaller of the array length and OPCDBLength. For example,
                            // 60 values with OPCDBLength "55" copy 55; 40 values copy 40, and
                            // slots 40 and up keep their old contents.
                            int length = (msg.Length > Convert.ToInt32(OPCDBLength)) ? Convert.ToInt32(OPCDBLength) : msg.Length;
                            for(int i=0; i<length; i++)
                            {
                                if (_Global.DebugCiclo)   lb_DBRead.Items.Add(msg[i]);

                                PLCdataRead[i] = msg[i];
                                _Global.OPCDatiDBRead[i] = msg[i];
                            }
                                
                            DBReadFinished = true;
                            // The flag is cleared before converting, so a later data change for
                            // the same item does not convert the block again; one Read click gives
                            // at most one conversion.
                            if (ConvertiAllArrivo)
                            {
                                ConvertiAllArrivo = false;
                                ConvertiDatiPLCinOPT();
                            }
                        }
                            
                        #endregion
                    }
                    else
                    {
                        // A failed item is logged in the list in debug mode; otherwise it raises
                        // one message box per failing item.
                        if (_Global.DebugCiclo) lb_DBRead.Items.Add("ERROR 0x" + sts.Error.ToString("X"));
                        else MessageBox.Show(this, "ERROR 0x" + sts.Error.ToString("X"), "Reading DB result", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both for the radio that gains the check and for the one that loses
        /// it, so the else branch runs for the button being left. Both list boxes are cleared
        /// either way.
        /// </summary>
        private void rb_DB501_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_DB501.Checked)
            {
                gb_Write.Enabled = true;
                gb_Read.Enabled = true;
                txt_Write.Enabled = true;
                OPCDBLength = OPCDBLengthW = txt_LungW.Text;
                txt_LungW.Enabled = true;
                // Unchecking cb_SimPLC runs its handler; with rb_DB501 checked, gb_Write stays
                // enabled and OPCDBcodeW is rebuilt from txt_Write.
                cb_SimPLC.Checked = false;
                cb_SimPLC.Enabled = false;

            }
            else 
            {
                txt_Write.Enabled = false;
                txt_LungW.Enabled = false;
                cb_SimPLC.Enabled = true;

            }

            lb_DBWrite.Items.Clear();
            lb_DBRead.Items.Clear();
        }

        /// <summary>
        /// Unlike rb_DB501, selecting this block enables both groups but leaves cb_SimPLC as it is.
        /// </summary>
        private void rb_DB502_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_DB502.Checked)
            {
                gb_Write.Enabled = true;
                gb_Read.Enabled = true;
                txt_Status.Enabled = true;
                OPCDBLength = OPCDBLengthS = txt_LungS.Text;
                txt_LungS.Enabled = true;

            }
            else
            {
                txt_Status.Enabled = false;
                txt_LungS.Enabled = false;

            }

            lb_DBWrite.Items.Clear();
            lb_DBRead.Items.Clear();
        }

        /// <summary>
        /// This block can only be read, so the write group is disabled while it is selected.
        /// </summary>
        private void rb_DB500_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_DB500.Checked)
            {
                gb_Write.Enabled = false;
                gb_Read.Enabled = true;
                txt_Read.Enabled = true;
                OPCDBLength = OPCDBLengthR = txt_LungR.Text;
                txt_LungR.Enabled = true;
                
            }
            else
            {
                txt_Read.Enabled = false;
                txt_LungR.Enabled = false;
            }

            lb_DBWrite.Items.Clear();
            lb_DBRead.Items.Clear();
        }

        /// <summary>
        /// Only reports the reason; opc_connected and the group are left as they are.
        /// </summary>
        protected void OPCSrv_ServerShutDown(object sender, OPC.Data.ShutdownRequestEventArgs e)
        {
            MessageBox.Show(this, "OPC server shuts down because:" + e.shutdownReason, "ServerShutDown", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Marshals to the UI thread like OPCGrp_DataChange. Results are kept only inside the
        /// handle range WriteItem last used; for example a 55-element write accepts handles 1234 to
        /// 1289.
        /// </summary>
        protected void OPCGrp_WriteComplete(object sender, OPC.Data.WriteCompleteEventArgs e)
        {
            if (this.InvokeRequired)
            {
                WriteCompleteEventHandler hdlr = new WriteCompleteEventHandler(OPCGrp_WriteComplete);
                this.Invoke(hdlr, new object[] { sender, e });
            }
            else
            {
                foreach (OPCWriteResult res in e.res)
                {
                    if (res.HandleClient < itmHandleClientPrimo || res.HandleClient > itmHandleClient) continue;
                    if (OPC.Common.HRESULTS.Failed(res.Error))
                    {
                        if (_Global.DebugCiclo) lb_DBWrite.Items.Add("ERROR 0x" + res.Error.ToString("X"));
                        else MessageBox.Show(this, "ERROR 0x" + res.Error.ToString("X"), "Writing DB result", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        if (_Global.DebugCiclo) lb_DBWrite.Items.Add("OK");
                }
            }
        }
        #endregion

        /// <summary>
        /// Resources are released only when the constructor's connect and browse succeeded.
        /// Ripulisci(0) unhooks both handlers before the group is removed.
        /// </summary>
        private void FrmOPCDataExchange_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Read whose values have not come yet is not converted after the form closes.
            ConvertiAllArrivo = false;
            if (opc_connected == false) return;
            Ripulisci(0);
            opc_connected = false;
        }

        /// <summary>
        /// tipo 1 unhooks DataChanged only, tipo 2 unhooks WriteCompleted only, and any other value
        /// unhooks both. Then it removes the item and the group, disconnects the server and nulls
        /// both references, so DoInit must run before the next OPC call.
        /// </summary>
        public void Ripulisci(int tipo)
        {
            if (OPCGrp != null)
            {
                // Removing a new delegate instance works because delegates with the same target
                // and method compare equal.
                if (tipo == 1) OPCGrp.DataChanged -= new DataChangeEventHandler(OPCGrp_DataChange);
                else if (tipo == 2) OPCGrp.WriteCompleted -= new WriteCompleteEventHandler(OPCGrp_WriteComplete);
                else 
                {
                    OPCGrp.DataChanged -= new DataChangeEventHandler(OPCGrp_DataChange);
                    OPCGrp.WriteCompleted -= new WriteCompleteEventHandler(OPCGrp_WriteComplete);

                }
                // remove items and group
                RemoveItem();
                OPCGrp.Remove(false);
                OPCGrp = null;
            }

            if (OPCSrv != null)
            {
                // disconnect server
                OPCSrv.Disconnect();
                OPCSrv = null;
            }

        }

        /// <summary>
        /// Removes only the item in itmHandleServer, clearing the client handle first. Ripulisci
        /// then removes the whole group anyway.
        /// </summary>
        public bool RemoveItem()
        {
            try
            {
                if (itmHandleClient != 0)
                {
                    itmHandleClient = 0;
                    int[] lh, rs;
                    lh = new int[] { itmHandleServer };
                    OPCGrp.RemoveItems(lh, out rs);
                    itmHandleServer = 0;
                }
            }
            catch (COMException exc)
            {
                MessageBox.Show(this, "RemoveItem OPC error!", "RemoveItem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Rebuilds the connection except on the very first call after opening. DB500 reads the R
        /// path, DB501 the W path, and anything else the S path. With cb_NoPLC, the data comes from
        /// the file and is converted at once. Otherwise conversion waits for the data to arrive,
        /// and runs only if LeggiDatiDaPLC returned true. By then PrimaEntrata is false, so
        /// LeggiDatiDaPLC reconnects once more.
        /// </summary>
        private void btn_Read_Click(object sender, EventArgs e)
        {
            // esegue la lettura del DB s7 di lettura o scrittura in base alla scelta di radiobutton fatta 
            if (PrimaEntrata == false)
            {
                Ripulisci(1);
                DoInit();
            }
            else PrimaEntrata = false;
            lb_DBRead.Items.Clear();
            string datiSel;
            if (rb_DB500.Checked) datiSel = OPCDBcodeR;
            else if (rb_DB501.Checked) datiSel = OPCDBcodeW;
            else datiSel = OPCDBcodeS;
            if (cb_NoPLC.Checked)
            {
                SimulaLetturaDatiDaPLC();
                ConvertiDatiPLCinOPT();
            }
            // The PLC's values arrive later, in OPCGrp_DataChange, which converts them.
            else ConvertiAllArrivo = LeggiDatiDaPLC(datiSel);
  
        }

        /// <summary>
        /// Reads OPCFile.txt in the program folder, one integer per line. Each index takes two
        /// lines: the first goes to PLCdataRead and the next to the global copy. A missing line
        /// reads as null, which Convert.ToInt32 turns into 0; a line that is not a number throws
        /// FormatException.
        /// </summary>
        private void SimulaLetturaDatiDaPLC()
        { 
           System.IO.StreamReader dafile = new System.IO.StreamReader(_Global.programPath + "\\OPCFile.txt");
               for (int i = 0; i < Convert.ToInt32(OPCDBLengthR); i++)
               {
                   PLCdataRead[i] = Convert.ToInt32(dafile.ReadLine());
                   _Global.OPCDatiDBRead[i] = Convert.ToInt32(dafile.ReadLine());
               }
    
        }


        /// <summary>
        /// Rebuilds the connection as btn_Read_Click does, browses down the tab-separated path,
        /// lists the leaf items and adds each one with the "S7:[LINE]" prefix. Any exception gives
        /// false, marks the global server status as failed and clears DBReadFinished.
        /// </summary>
        public bool LeggiDatiDaPLC(string selectednode)
        {
            bool rit_è_true = true;
            if (PrimaEntrata == false)
            {
                Ripulisci(1);
                if (DoInit() == false) rit_è_true = false;
            }
            else PrimaEntrata = false;

            if (rit_è_true)
            {
                string selNode = selectednode;

                // For example, a path built by txt_Read_Leave from "12" splits into "\S7:",
                // "LINE", "objects", "DB" and "12", each one a BROWSE_DOWN step.
                string[] foo = selNode.Split('\t');
              
                try
                {
                    // Steps are taken from the current browse position of the freshly connected
                    // server, not from a fixed root.
                    foreach (string boo in foo) OPCSrv.ChangeBrowsePosition(OPCBROWSEDIRECTION.OPC_BROWSE_DOWN, boo);

                    System.Collections.ArrayList oArrayList;
                    OPCSrv.Browse(OPCBROWSETYPE.OPC_LEAF, out oArrayList);

                    int[] handles = new int[] { itmHandleServer };
                    foreach (string sitem in oArrayList)
                    {
                        // Every leaf uses the same client handle, so the handle, rights and type
                        // of the last leaf added are the ones kept.
                        PickItem("S7:[LINE]" + sitem);
                    }
                }
                catch (Exception exc)
                {
                    string err = exc.Message;
                    _Global.OPCSrvConnecStatus = false;
                    DBReadFinished = false;
                    rit_è_true = false;
                }
            }

            return rit_è_true;
        }

        /// <summary>
        /// Adds one active item with client handle 1234. VT_EMPTY as the requested type leaves the
        /// type to the server. The server handle, access rights and TypeCode are saved for
        /// OPCGrp_DataChange and RemoveItem. A null result array or a nonzero item error returns
        /// false with DBReadFinished already cleared.
        /// </summary>
        public bool PickItem(string opcid)
        {
            try
            {
                DBReadFinished = false;
                itmHandleClient = 1234; //random application number

                OPCItemDef[] itms = new OPCItemDef[1];
                itms[0] = new OPCItemDef(opcid, true, itmHandleClient, System.Runtime.InteropServices.VarEnum.VT_EMPTY);


                OPCItemResult[] rItms;
                OPCGrp.AddItems(itms, out rItms);
                if (rItms == null) return false;
                if (rItms[0].Error != 0) return false;
                itmHandleServer = rItms[0].HandleServer;
                itmAccessRights = rItms[0].AccessRights;
                itmTypeCode = VT2TypeCode(rItms[0].CanonicalDataType);
            }
            catch (COMException exc)
            {
                MessageBox.Show(this, "AddItem OPC error!", "ViewItem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }





        /// <summary>
        /// Gated by the password prompt. Rebuilds the connection as for Read, then picks the path:
        /// DB501 and any other choice give the W path, DB502 the S path. The buffer is always
        /// rebuilt by ConvertiDatiOPTinPLC, but it is sent only when cb_NoPLC is unchecked.
        /// </summary>
        private void btn_Write_Click(object sender, EventArgs e)
        {

            if (_Global.RichiediPassword() == false) return;

            if (PrimaEntrata == false)
            {
                Ripulisci(2);
                DoInit();
            }
            else PrimaEntrata = false;
            lb_DBWrite.Items.Clear();
            lb_DBRead.Items.Clear();
            string datiSel;
            if (rb_DB501.Checked) datiSel = OPCDBcodeW;
            else if (rb_DB502.Checked) datiSel = OPCDBcodeS;
            else datiSel = OPCDBcodeW;

            ConvertiDatiOPTinPLC();

            if (!cb_NoPLC.Checked)  ScriviDatiAPLC(datiSel);

        }

        /// <summary>
        /// Same reconnect and browse steps as LeggiDatiDaPLC, but without a try/catch, so a COM
        /// error from browsing reaches the button handler. The value of slot 0 is handed over as
        /// text; only single UInt32 items use it.
        /// </summary>
        public void ScriviDatiAPLC(string selectednode)
        {
            if (PrimaEntrata == false)
            {
                Ripulisci(2);
                DoInit();
            }
            else PrimaEntrata = false;

            string strfbid = selectednode;

            string[] foo = strfbid.Split('\t');
            foreach (string boo in foo) OPCSrv.ChangeBrowsePosition(OPCBROWSEDIRECTION.OPC_BROWSE_DOWN, boo);

            System.Collections.ArrayList oArrayList;
            OPCSrv.Browse(OPCBROWSETYPE.OPC_LEAF, out oArrayList);

            System.Random yy = new Random();


            foreach (string sitem in oArrayList)
            {
                WriteItem("S7:[LINE]" + sitem, PLCdataToWrite[0].ToString());
            }


        }

        /// <summary>
        /// Adds the item to learn its type. A UInt32 item is written as one value. Any other item
        /// is treated as an array and split into consecutive DWORD items that are written in one
        /// call. Format, overflow and COM errors show a message and return false.
        /// </summary>
        private bool WriteItem(string opcid, string valore)
        {
            try
            {
                
                itmHandleClient = 1234; //random application number
                itmHandleClientPrimo = itmHandleClient;
                OPCItemDef[] itms = new OPCItemDef[1];
                itms[0] = new OPCItemDef(opcid, true, itmHandleClient, System.Runtime.InteropServices.VarEnum.VT_EMPTY);

                OPCItemResult[] rItms;
                OPCGrp.AddItems(itms, out rItms);
                if (rItms == null) return false;
                if (rItms[0].Error != 0) return false;
                itmHandleServer = rItms[0].HandleServer;
                itmAccessRights = rItms[0].AccessRights;
                itmTypeCode = VT2TypeCode(rItms[0].CanonicalDataType);
         
                if (itmTypeCode == TypeCode.UInt32)
                {
                    int[] handles = new int[]{itmHandleServer};
                    
                    
                    object[] vv = new object[] { Convert.ChangeType(valore, itmTypeCode) };
                    int rs;int[] ers;
                    OPCGrp.Write(handles, vv, 9988, out rs, out ers);
                }
                else 
                {
                    string s1;
                    // Example: for "S7:[LINE]DB12,DWORD0,55", s1 is "55", the text after the last
                    // comma, and tempOpcid is "S7:[LINE]DB12,", the text before the last "DWORD".
                    s1 = opcid.Substring(opcid.LastIndexOf(",") + 1);

                    string tempOpcid = opcid.Substring(0, opcid.LastIndexOf("DWORD"));
                    OPCItemDef[] tempitms;
                    int[] h_serv;
                    object[] obj_values;
                    
                    // The element count is the smaller of s1 and OPCDBLength; for example s1 55
                    // and OPCDBLength "40" give 40.
                    if (Convert.ToInt32(s1) < Convert.ToInt32(OPCDBLength))
                    {
                        tempitms = new OPCItemDef[Convert.ToInt32(s1)];
                        h_serv = new int[Convert.ToInt32(s1)];
                        obj_values = new object[Convert.ToInt32(s1)];
                    }
                    else
                    {
                        tempitms = new OPCItemDef[Convert.ToInt32(OPCDBLength)];
                        h_serv = new int[Convert.ToInt32(OPCDBLength)];
                        obj_values = new object[Convert.ToInt32(OPCDBLength)];
                    }
                    int count = tempitms.Length;
                    for (int i = 0; i < count; i++)
                    {

                        // Offsets step by 4: element 0 is "DWORD0", element 3 is "DWORD12".
                        int jj = i * 4;
                        string ss;
                        
                        ss = tempOpcid + "DWORD" + jj.ToString();

                        tempitms[i] = new OPCItemDef(ss, true, itmHandleClient, System.Runtime.InteropServices.VarEnum.VT_EMPTY);
                        // Gives the elements consecutive client handles from 1234 upward, the
                        // range OPCGrp_WriteComplete accepts.
                        itmHandleClient++;
                        
                    }
              
                    OPCGrp.AddItems(tempitms, out rItms);

                    if (rItms == null) return false;
                    // Only the first result's error is checked before the server handles of all
                    // elements are collected.
                    if (rItms[0].Error != 0) return false;
                    for (int i = 0; i < count; i++) h_serv[i] = rItms[i].HandleServer;
                    itmTypeCode = VT2TypeCode(rItms[0].CanonicalDataType);

                    
                    System.Random yy = new Random();
                    // The debug file is opened only when its lines are read, so a real write needs no OPCFile.txt.
                    System.IO.StreamReader dafile = (_Global.DebugCiclo && cb_FromFile.Checked) ? new System.IO.StreamReader(_Global.programPath + "\\OPCFile.txt") : null;
                    // In debug mode the values are random numbers or lines from the file;
                    // otherwise they come from PLCdataToWrite. Convert.ChangeType throws
                    // OverflowException when a value does not fit the item type, for example a
                    // negative int for UInt32.
                    for (int i = 0; i < count; i++)
                    {
                        if (_Global.DebugCiclo)
                        {
                            if (cb_FromFile.Checked == false) obj_values[i] = Convert.ChangeType(yy.Next(), itmTypeCode);
                            else obj_values[i] = Convert.ChangeType(dafile.ReadLine(), itmTypeCode);
                        }
                        else obj_values[i] = Convert.ChangeType(PLCdataToWrite[i], itmTypeCode);
                        
                    }
                    int cancelId; int[] errors;
                    // The write is asynchronous; its results are reported later through
                    // OPCGrp_WriteComplete.
                    OPCGrp.Write(h_serv, obj_values, 9988, out cancelId, out errors);
                }
            }
            catch (System.FormatException exc)
            {
                MessageBox.Show(this, "Invalid data format!", "opcItemDoWrite_Click", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch (System.OverflowException exc)
            {
                MessageBox.Show(this, "Invalid data range/overflow!", "opcItemDoWrite_Click", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch (COMException exc)
            {
                MessageBox.Show(this, "OPC Write Item error!", "opcItemDoWrite_Click", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps a VARIANT type to a TypeCode, with VT_CY mapped to Double. Anything not listed,
        /// including array variants, becomes Object, which sends array items down the int[] path in
        /// OPCGrp_DataChange.
        /// </summary>
        public TypeCode VT2TypeCode(System.Runtime.InteropServices.VarEnum vevt)
        {
            switch (vevt)
            {
                case System.Runtime.InteropServices.VarEnum.VT_I1: return System.TypeCode.SByte;
                case System.Runtime.InteropServices.VarEnum.VT_I2: return System.TypeCode.Int16;
                case System.Runtime.InteropServices.VarEnum.VT_I4: return System.TypeCode.Int32;
                case System.Runtime.InteropServices.VarEnum.VT_I8: return System.TypeCode.Int64;
                case System.Runtime.InteropServices.VarEnum.VT_UI1: return System.TypeCode.Byte;
                case System.Runtime.InteropServices.VarEnum.VT_UI2: return System.TypeCode.UInt16;
                case System.Runtime.InteropServices.VarEnum.VT_UI4: return System.TypeCode.UInt32;
                case System.Runtime.InteropServices.VarEnum.VT_UI8: return System.TypeCode.UInt64;
                case System.Runtime.InteropServices.VarEnum.VT_R4: return System.TypeCode.Single;
                case System.Runtime.InteropServices.VarEnum.VT_R8: return System.TypeCode.Double;
                case System.Runtime.InteropServices.VarEnum.VT_BSTR: return System.TypeCode.String;
                case System.Runtime.InteropServices.VarEnum.VT_BOOL: return System.TypeCode.Boolean;
                case System.Runtime.InteropServices.VarEnum.VT_DATE: return System.TypeCode.DateTime;
                case System.Runtime.InteropServices.VarEnum.VT_DECIMAL: return System.TypeCode.Decimal;
                case System.Runtime.InteropServices.VarEnum.VT_CY: return System.TypeCode.Double;
                default: return System.TypeCode.Object;
            }
        }



        /// <summary>
        /// Rebuilds the whole path from a fixed prefix plus the box text, replacing the path loaded
        /// in the constructor. For example "12" gives "\S7:", LINE, objects, DB and "12" joined by
        /// tabs.
        /// </summary>
        private void txt_Read_Leave(object sender, EventArgs e)
        {
            OPCDBcodeR = "\\S7:\tLINE\tobjects\tDB\t" + txt_Read.Text;
        }

        private void txt_Write_Leave(object sender, EventArgs e)
        {
            OPCDBcodeW = "\\S7:\tLINE\tobjects\tDB\t" + txt_Write.Text;
        }

        private void txt_Status_Leave(object sender, EventArgs e)
        {
            OPCDBcodeS = "\\S7:\tLINE\tobjects\tDB\t" + txt_Status.Text;
        }

        /// <summary>
        /// Checking rb_DB500 fires its CheckedChanged before the boxes are filled. Each DB box
        /// shows the last tab-separated part of its path. OPCDBLength and OPCDBLengthR take
        /// whatever txt_LungR holds at this point.
        /// </summary>
        private void FrmOPCDataExchange_Shown(object sender, EventArgs e)
        {
            rb_DB500.Checked = true;

            txt_Read.Enabled = true;
            txt_Write.Enabled = false;
            txt_Status.Enabled = false;
            
            // With no tab in the path, LastIndexOf returns -1 and the whole string is shown.
            txt_Read.Text = OPCDBcodeR.Substring(OPCDBcodeR.LastIndexOf("\t") + 1);
            txt_Write.Text = OPCDBcodeW.Substring(OPCDBcodeW.LastIndexOf("\t") + 1);
            txt_Status.Text = OPCDBcodeS.Substring(OPCDBcodeS.LastIndexOf("\t") + 1);

            OPCDBLength = OPCDBLengthR = txt_LungR.Text;
            txt_LungW.Enabled = false;
            txt_LungS.Enabled = false;
         
            lb_DBWrite.Items.Clear();
            lb_DBRead.Items.Clear();
        }

        /// <summary>
        /// Each length box sets its own length and also the active OPCDBLength when it loses focus,
        /// even if its block is not the selected one.
        /// </summary>
        private void txt_LungR_Leave(object sender, EventArgs e)
        {
            OPCDBLength = OPCDBLengthR = txt_LungR.Text;
        }

        private void txt_LungW_Leave(object sender, EventArgs e)
        {
            OPCDBLength = OPCDBLengthW = txt_LungW.Text;
        }

        private void txt_LungS_Leave(object sender, EventArgs e)
        {
            OPCDBLength = OPCDBLengthS = txt_LungS.Text;
        }

        /// <summary>
        /// After the password, writing is enabled and the write path points at the block number in
        /// txt_Read, so a Write goes to the read block. A failed password unchecks the box, which
        /// re-enters this handler through the else branch and rebuilds OPCDBcodeW from txt_Write.
        /// </summary>
        private void cb_SimPLC_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_SimPLC.Checked)
            {
                if (_Global.RichiediPassword() == true)
                {
                    gb_Write.Enabled = true;
                    // Checking cb_FromFile fires its own handler, which asks for the password
                    // again.
                    cb_FromFile.Checked = true;
                    OPCDBcodeW = "\\S7:\tLINE\tobjects\tDB\t" + txt_Read.Text;
                }
                else cb_SimPLC.Checked = false;
            }
            else
            {
                if (!rb_DB501.Checked) gb_Write.Enabled = false;
                cb_FromFile.Checked = false;
                OPCDBcodeW = "\\S7:\tLINE\tobjects\tDB\t" + txt_Write.Text;
            }

        }

        /// <summary>
        /// A block is accepted only when slot 1 equals slot 54 and differs from the previous
        /// counter. The first such block with a previous counter of 0 and timed reading only stores
        /// the counter, sets error 999 and returns false. When slots 11 and 12 are both nonzero,
        /// the cut data are reset and the sheet is sized from slots 3 and 4 in tenths and slot 5 in
        /// hundredths; for example 30000 becomes 3000.0 and 1500 becomes 15.00.
        /// </summary>
        public bool ConvertiDatiPLCinOPT()
        {
            bool ConvertiDati_OK = false;
            string t = ""; string t1 = "";
            int i = 0;
            int lungh = 0;

            if (PLCdataRead[1] == PLCdataRead[54] && PLCdataRead[1] != _Global.ConsDiTestaPrec)
            {
                _Global.OPCPLCdataConsRead = PLCdataRead[1];
               
                if (_Global.ConsDiTestaPrec == 0 && _Global.OPCUsaTimerLettura )
                {
                    ConvertiDati_OK = false;
                    _Global.OPCPLCReadingError = 999;
                    _Global.ConsDiTestaPrec = PLCdataRead[1];
                    return ConvertiDati_OK;
                }

                // inizio trattamento dati
                _Global.ConsDiTestaPrec = PLCdataRead[1];

                #region eliminazione dei vecchi dati se il flag e' != da zero
                if ((PLCdataRead[11] != 0) && (PLCdataRead[12] != 0))
                {

                    ResettaDatiTaglio();

                    _Global.datiT.d_XPrim = PLCdataRead[3] / 10d;
                    _Global.datiT.d_YPrim = PLCdataRead[4] / 10d;

                    _Global.datiT.d_Thick = PLCdataRead[5] / 100d;
                    _Global.OPCThickFromPlc = PLCdataRead[5] / 100d;
 
                    _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim, _Global.datiT.d_YPrim, _Global.datiT.d_Thick);
                   
               }
               
                #endregion

                 
                // Reads (code, value) pairs at slots 11/12 through 53/54. Codes 1 to 4 give x, y,
                // z and w; anything else gives l. The value is divided by 10 as an integer, so
                // code 2 with 12345 gives "y1234". The first pair with code 0 and value below 10
                // ends the list.
                int y = 11;
                for (; y < 54; y+=2)
                {
                    switch(PLCdataRead[y])
                    {
                        case 1: t = "x";
                            break;
                        case 2: t = "y";
                            break;
                        case 3: t = "z";
                            break;
                        case 4: t = "w";
                            break;
                        default:t="l";
                            break;
                        
                    }
                    t1 = (PLCdataRead[y + 1] / 10).ToString();
                    if ((PLCdataRead[y] == 0) && (Convert.ToInt32(t1) == 0) )
                    {
                      
                        break;
                    }

                  // lungh, the count of cuts inserted so far, is passed as the position. An error
                  // text is shown, and the loop stops, when the text is not empty and either test
                  // mode is on or the returned code is positive.
                  i = _Global.paintDll.InsertTaglio(t + t1, lungh, (_Global.TEST_MODE == true) ? true : false);
                  if (_Global.gestErroriPaintDll(i) != "" && ((_Global.TEST_MODE == true) | (i > 0)))
                  {
                      DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.gestErroriPaintDll(i), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.STATE_ERROR,_Global.CurrentLanguage);
                      break;
                  }
                  lungh++;

                }
                
                // With at least one cut and a last code of 0, the schema is saved, the GUI is
                // asked to reload it and the cut is flagged to run.
                if ((lungh > 0) && (i == 0))
                {
                   // salva lo schema oppure salta la legge di controllo e lo salva ed esegue il taglio , setta l'uscita per il riavvio del ciclo
                    string fileOptionePath = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + _Global.OPCOptFileName;
                    _Global.saveSchema(fileOptionePath, false, true);
                    _Global.Message.Add((DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI)DLL_GLOBAL.channel.RTX2GUI_RELOAD_SAVED_FILE);
                    ConvertiDati_OK = true;
                    _Global.OPCEseguiTaglio = true;
                    _Global.OPCNoSchemaTaglio = false;
                    _Global.OPCAzzeraTaglio = false;
                }
                else
                {
                    // No cuts: slot 6 decides. The inner branch runs when the sheet size is
                    // unchanged or slot 6 is 2. There, 3 means no cut plus reset, 1 means reset
                    // and cut, and 2 means no cut. A changed size otherwise sets error 2 and
                    // stores the received size.
                    if (lungh == 0)
                    {
                        _Global.OPCEseguiTaglio = true;
                        _Global.OPCNoSchemaTaglio = true;
                        _Global.OPCAzzeraTaglio = false;
                        if (((_Global.datiT.d_XPrim == PLCdataRead[3] / 10d) && (_Global.datiT.d_YPrim == PLCdataRead[4] / 10d)) || (PLCdataRead[6] == 2)) // non ho cambiato formato oppure non lo devo riazzerare
                        {
                            if (PLCdataRead[6] == 3) 
                            {
                                _Global.OPCEseguiTaglio = false;
                                _Global.OPCAzzeraTaglio = true;
                                ResettaDatiTaglio();
                            }
                            else if (PLCdataRead[6] == 1)
                            {
                                _Global.OPCAzzeraTaglio = true;
                                ResettaDatiTaglio();
                            }
                            else if ( PLCdataRead[6] == 2)
                            _Global.OPCEseguiTaglio = false;
                            
                            _Global.OPCThickFromPlc = PLCdataRead[5] / 100d;
                            _Global.datiT.d_Thick = PLCdataRead[5] / 100d;
                            _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim, _Global.datiT.d_YPrim, _Global.datiT.d_Thick);
                            // salva lo schema oppure salta la legge di controllo e lo salva ed esegue il taglio , setta l'uscita per il riavvio del ciclo
                            string fileOptionePath = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + _Global.OPCOptFileName;
                            _Global.saveSchema(fileOptionePath, false, true);
                            _Global.Message.Add((DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI)DLL_GLOBAL.channel.RTX2GUI_RELOAD_SAVED_FILE);
                            ConvertiDati_OK = true;
                           
                        }
                        else
                        {
                            _Global.OPCPLCReadingError = 2;
                            _Global.OPCd_XPrimRx = PLCdataRead[3] / 10d;
                            _Global.OPCd_YPrimRx = PLCdataRead[4] / 10d;
                        }
                    }
                    else 
                    {
                        // Cuts were inserted but the last code was not 0; for example code 3 gives
                        // error 30.
                        _Global.OPCPLCReadingError = (i* 10);
                    }
                }
             
            }
            else 
            {
                // Counters in slots 1 and 54 differ, or the block repeats the previous counter:
                // error 1, nothing converted.
                _Global.OPCPLCReadingError = 1;
            }
            return ConvertiDati_OK;

        }
        /// <summary>
        /// True when the read block echoes the expected counter in both slots 1 and 54 and the
        /// counter is nonzero. The expected counter is the last one read in remote mode, or the
        /// last one written (countWprec) in local mode.
        /// </summary>
        public bool VerificaDatiPLCxCheckW()
        { 
            bool ret = false;

            if (_Global.OPCFunzLocale == false)
            {
                if (PLCdataRead[1] == PLCdataRead[54] && PLCdataRead[1] != 0 && PLCdataRead[1] == _Global.ConsDiTestaPrec) 
                    ret = true;
            }
            else
            {
                if (PLCdataRead[1] == PLCdataRead[54] && PLCdataRead[1] != 0 && PLCdataRead[1] == countWprec)
                    ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Clears the sheet into EDIT.OPT under the configured pathOpt folder, resets the current
        /// block and the grid position, and clears the modified and optimisation-mode fields.
        /// </summary>
        private void ResettaDatiTaglio()
        {
            _Global.paintDll.ClearLastra(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\EDIT.OPT");
            _Global.currBlock = 1;
            _Global.infoDGV.cellAddr = new Point(0, 0);
            _Global.infoDGV.cellValue = 0;
            _Global.infoDGV.indexCut = 0;
            _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim, _Global.datiT.d_YPrim, true);
            _Global.datiT.n_Modified = 0;            
            _Global.datiT.n_OptMode = 0;
            _Global.paintDll.ClearLastra(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\EDIT.OPT");
            _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim, _Global.datiT.d_YPrim, true);
        }
        /// <summary>
        /// In local mode the counter is the last written one plus 1; otherwise the last counter
        /// read is echoed back. Slots 0 to 54 are zeroed first. Dimensions are sent in tenths and
        /// thickness in hundredths, truncated by the cast; for example 12.34 becomes 123 in tenths.
        /// </summary>
        public void ConvertiDatiOPTinPLC()
        {
            int i=0; int y = 11;
            countWprec = 0;
            if (_Global.OPCFunzLocale)
            {
                countWprec = _Global.OPCPLCdataConsWrite;
                countWprec++;
            }
            for (i = 0; i < 55; i++)PLCdataToWrite[i] = 0;
            if (_Global.OPCFunzLocale) PLCdataToWrite[1] = PLCdataToWrite[54] = countWprec;
            else PLCdataToWrite[1] = PLCdataToWrite[54] = _Global.OPCPLCdataConsRead;
            _Global.OPCPLCdataConsWrite = PLCdataToWrite[1];
            
            PLCdataToWrite[2] = PLCdataRead[2];
            PLCdataToWrite[3] = (int)(_Global.datiT.d_XPrim * 10d);
            PLCdataToWrite[4] = (int)(_Global.datiT.d_YPrim * 10d);
            if (_Global.OPCFunzLocale) PLCdataToWrite[5] = (int)(_Global.datiT.d_Thick * 100d);
            else PLCdataToWrite[5] = (int)(_Global.OPCThickFromPlc * 100d);

            // Slot 6 is set only when there is no schema: no cut plus reset gives 3, no cut gives
            // 2, reset gives 1, otherwise 0. These are the same codes ConvertiDatiPLCinOPT reads.
            if (_Global.OPCNoSchemaTaglio)
            {
                if ((_Global.OPCEseguiTaglio == false) && (_Global.OPCAzzeraTaglio == true))
                    PLCdataToWrite[6] = 3;
                else if (_Global.OPCEseguiTaglio == false)
                    PLCdataToWrite[6] = 2;
                else if (_Global.OPCAzzeraTaglio == true)
                    PLCdataToWrite[6] = 1;
                else
                    PLCdataToWrite[6] = 0;
            }
            
            // Cuts are written as pairs from slot 11: ident plus 1, then the position in tenths.
            // The check on y stops after 21 pairs (slots 11 to 52), so slot 53 stays 0 and slot 54
            // keeps the counter.
            if (_Global.datiT.n_NumTagli > 0)
            {
                i = 0;
                for (; i < _Global.datiT.n_NumTagli; i++)
                {
                    if (y > 52) break; 
                    PLCdataToWrite[y] = _Global.datiT.p_Taglio[i].c_Ident + 1;
                    y++;
                    PLCdataToWrite[y] = (int)(_Global.datiT.p_Taglio[i].p_Dato.d_Quota * 10d);
                    y++;
                    
                    
                }
            }
        }

        /// <summary>
        /// Counter of the last block built here. VerificaDatiPLCxCheckW compares against it in
        /// local mode.
        /// </summary>
        private int countWprec;

        /// <summary>
        /// Builds a status block: bumps the write counter into slots 1 and 54, sets slot 5 to 0
        /// when FunzLoc is true and 1 otherwise, and puts the alarm state in slot 6. Every other
        /// slot from 0 to 54 is zeroed.
        /// </summary>
        public void CaricaInfoStato(bool FunzLoc)
        {
            countWprec = _Global.OPCPLCdataConsWrite;
            countWprec++;

            for (int i = 0; i < 55; i++) PLCdataToWrite[i] = 0;
            PLCdataToWrite[1] = PLCdataToWrite[54] = countWprec;
            _Global.OPCPLCdataConsWrite = PLCdataToWrite[1];
            if (FunzLoc) PLCdataToWrite[5] = 0;
            else PLCdataToWrite[5] = 1;
            PLCdataToWrite[6] = _Global.RtxWinStatoCnc.AnomOn;
        }

        /// <summary>
        /// Same layout as CaricaInfoStato, but slot 5 follows the global local-mode flag instead of
        /// a parameter.
        /// </summary>
        public void CaricaAnomalia()
        {
            countWprec = _Global.OPCPLCdataConsWrite;
            countWprec++;

            for (int i = 0; i < 55; i++) PLCdataToWrite[i] = 0;
            PLCdataToWrite[1] = PLCdataToWrite[54] = countWprec;
            _Global.OPCPLCdataConsWrite = PLCdataToWrite[1];
            PLCdataToWrite[6] = _Global.RtxWinStatoCnc.AnomOn;
            if (_Global.OPCFunzLocale) PLCdataToWrite[5] = 0;
            else PLCdataToWrite[5] = 1;
    
        }

        /// <summary>
        /// Unchecking needs no password. A refused password unchecks the box, which re-runs this
        /// handler with nothing to do.
        /// </summary>
        private void cb_FromFile_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_FromFile.Checked)
            {
                if (_Global.RichiediPassword() == false) cb_FromFile.Checked = false;
            }
        }

        private void cb_NoPLC_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_NoPLC.Checked) 
            {
                if (_Global.RichiediPassword() == false) cb_NoPLC.Checked = false;
            }
        }

        /// <summary>
        /// Shows slots 0 to 54 of the last data read, whether it came from the PLC or from the
        /// file.
        /// </summary>
        private void btn_view_Click(object sender, EventArgs e)
        {
            lb_DBRead.Items.Clear();
            for (int i = 0; i < 55; i++)
            {
                lb_DBRead.Items.Add(PLCdataRead[i]);
            }
        }


     

        
    }
}
