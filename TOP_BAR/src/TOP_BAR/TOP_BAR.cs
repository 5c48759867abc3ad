/*
 * A borderless, half-transparent, always-on-top bar that carries the main menu, a date and time
 * readout, a USB icon with an eject menu, and an exit button. It runs no commands itself: each
 * command item's Click writes the item's Name into _Global.MessaggiMENU, the exit button writes
 * "File_12", and the about item adds a message to _Global.Message, so the host reads these shared
 * fields. refreshTOPBAR enables, disables or hides items from configuration values and flags held
 * in Global; it runs on Load only for the MACH program, and the host can call it again. A
 * one-second timer refreshes the clock and rebuilds the USB list whenever the volume count differs
 * from the count stored by the last loadUSB. The help items open PDF manuals from a doc folder
 * derived from programPath, falling back to the newest matching file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UsbEject.Library;
using System.Diagnostics;
using System.IO;
using System.Resources;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using DLL_MessageDialog;

namespace TOP_BAR
{
    public partial class TOP_BAR : Form
    {
        /// <summary>
        /// Volume count seen by the last loadUSB; Timer_Tick compares a fresh count against it. It
        /// starts at 0, so the first tick that finds any volume triggers loadUSB.
        /// </summary>
        private int deviceCount = 0;

        //Oggetto Globale di tipo Global
        Global _Global;

        /// <summary>
        /// Used only by PaintHighlight, to fetch the "MenuSelected" image by name.
        /// </summary>
        private ResourceManager resManager;

        /// <summary>
        /// Last shortcut-keys dialog created; kept so the next click can close it before making a
        /// new one.
        /// </summary>
        private ShortKeys _ShortKeys;

        public TOP_BAR(Global _Glob)
        {
            _Global = _Glob;

            //Imposto la lingua nel Culture
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            
            // Must run after the culture line above, because the ApplyResources calls inside
            // InitializeComponent pick localized texts and layouts for the thread's
            // CurrentUICulture.
            InitializeComponent();
            resManager = new ResourceManager("TOP_BAR.Properties.Resources", this.GetType().Assembly);
            MenuStripTOP.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Lets the host toggle File_04 directly; refreshTOPBAR sets the same item from
        /// n_NumeroBlocchi, so whichever runs last decides.
        /// </summary>
        public void SelectBlock(Boolean enable)
        {
            File_04.Enabled = enable;
        }

        /// <summary>
        /// Rules run top to bottom and later ones override earlier ones on the same item:
        /// UTILITY_07 may be enabled by the Priteno block and then disabled by FunzAbilitata(1);
        /// Configuration_05 may be enabled by accessory bit 64 and then disabled by
        /// FunzAbilitata(2).
        /// </summary>
        public void refreshTOPBAR()
        {
            // Bit 2 of maskSmartCheck governs the separator and UTILITY_10 together; this method
            // only hides them and has no branch that shows them.
            if ((_Global.maskSmartCheck & 2) == 0)
            {
                tsb_SeparatorCFGManager.Visible = false;
                UTILITY_10.Visible = false;
            }
            // Accessori is a bit mask read as text; Int32.Parse throws FormatException unless it
            // holds an integer. Example: 65 sets both bit 1 (tested below for Configuration_08)
            // and bit 64 (tested for Configuration_05).
            Int32 accessori = Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            // Configuration_08 ends up enabled only for a classic machine with accessory bit 1 set
            // and grindToolType other than 2. Examples: accessori 1 with grindToolType 2 disables
            // it; with grindToolType 1 it is enabled.
            if (_Global.IsClassicMach(_Global.ConfigurazioneScelta) ) 
            {
                if((accessori & 1) != 0)
                {
                    if(Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters)) == 2)
                        Configuration_08.Enabled = false;
                    else
                        Configuration_08.Enabled = true;

                }
                else
                {
                    Configuration_08.Enabled = false;
                }
            }
            else
            {
                Configuration_08.Enabled = false;
            }

            // Example: accessori 64 or 65 enables Configuration_05, while 63 disables it (63 & 64
            // is 0).
            if ((accessori & 64) != 0)
            {
                Configuration_05.Enabled = true;
            }
            else
            {
                Configuration_05.Enabled = false;
            }

            // File_04 needs at least two blocks; a count of 0 or 1 disables it.
            if (_Global.datiT.n_NumeroBlocchi > 1)
                File_04.Enabled = true;
            else
                File_04.Enabled = false;
            
            // Only an AsseXS value of exactly 1 disables Configuration_13; any other integer
            // enables it.
            if (Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("AsseXS", _Global.CFGParameters)) == 1)
                Configuration_13.Enabled = false;
            else
                Configuration_13.Enabled = true;
            

            //memorizzo configurazione ottimizzazione tempi
            if (_Global.AbilitaFunzPriteno)
            {
                // When the Priteno function is enabled, UTILITY_07 and UTILITY_09 depend on its
                // key. Otherwise both are always enabled.
                if (_Global.KEY_PRITENO == false)
                {
                    //utility->mola
                    UTILITY_07.Enabled = false;
                    //utility->tempi
                    UTILITY_09.Enabled = false;
                }
                else
                {
                    UTILITY_07.Enabled = true;
                    UTILITY_09.Enabled = true;
                }
            }
            else//vecchia macchina
            {
                UTILITY_07.Enabled = true;
                UTILITY_09.Enabled = true;
            }

            // Configuration_11 follows DualLine directly.
            if (_Global.DualLine)
                Configuration_11.Enabled = true;
            else
                Configuration_11.Enabled = false;

            // Runs after the Priteno block, so a disabled function 1 turns UTILITY_07 off even
            // when the key enabled it just above.
            if (_Global.FunzAbilitata(1) == false)
            {
                UTILITY_07.Enabled = false;
                UTILITY_12.Enabled = false;
            }


            // Overrides the accessory bit 64 result for Configuration_05.
            if (_Global.FunzAbilitata(2) == false)
            {
                Configuration_05.Enabled = false;
            }


            // UTILITY_08 is only ever switched off in this method.
            if (_Global.FunzAbilitata(3) == false)
            {
                UTILITY_08.Enabled = false;
            }

            //Abilitazione taglio sequenziale
            if (_Global.TipoTav == "8")
                UTILITY_03.Enabled = true;
            else
                UTILITY_03.Enabled = false;


            // With OptyWayClients off, the three items are disabled and hidden. With it on,
            // Enabled is left as it was and each bit of OptyWayClientsVisible shows one item.
            // Example: 5 (bits 1 and 4) shows UTILITY_13 and UTILITY_15 and keeps UTILITY_14
            // hidden.
            if (_Global.OptyWayClients == false)
            {
                UTILITY_13.Enabled = false;
                UTILITY_14.Enabled = false;
                UTILITY_15.Enabled = false;
                UTILITY_13.Visible = false;
                UTILITY_14.Visible = false;
                UTILITY_15.Visible = false;
            }
            else
            {
                // Hiding all three first makes a repeated call hide an item whose bit has been
                // cleared since the last call.
                UTILITY_13.Visible = false;
                UTILITY_14.Visible = false;
                UTILITY_15.Visible = false;

                if ((_Global.OptyWayClientsVisible & 1) != 0)//Visualizza task attivi da DB WCS
                    UTILITY_13.Visible = true;

                if ((_Global.OptyWayClientsVisible & 2) != 0)//Visualizza ordini in protocollo
                    UTILITY_14.Visible = true;

                if ((_Global.OptyWayClientsVisible & 4) != 0)//Visualizza task archiviati da DB WCS
                    UTILITY_15.Visible = true;
            }

            //OPC SCAMBIO DATI
            if (_Global.OPCScambioDati == false)
            {
                // Both OPC items follow the single OPCScambioDati flag.
                UTILITY_16.Enabled = false;
                UTILITY_17.Enabled = false;
            }
            else
            {
                UTILITY_16.Enabled = true;
                UTILITY_17.Enabled = true;
            }
        }

        private void File_About_Click(object sender, EventArgs e)
        {
            // The about request goes onto the shared message list for the host to handle.
            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MSG_MESSAGGI_ABOUT);
        }

        public void performClick(int indice)
        {
            // The index follows the designer order of the top items: 0 File, 1 Modify, 2 View, 3
            // Work, 4 Configuration, 5 File_About. An index outside 0 to 5 throws
            // ArgumentOutOfRangeException.
            ToolStripMenuItem subMenu = (ToolStripMenuItem)MenuStripTOP.Items[indice];
            subMenu.ShowDropDown();
        }

        public void selectVoiceMenu()
        {
            // Selecting the first item and then focusing the strip puts keyboard navigation on the
            // File menu.
            MenuStripTOP.Items[0].Select();
            MenuStripTOP.Focus();
        }

        public void ResizeTOP_BAR(Int32 width)
        {
            this.Width = width;
            // Refreshes the labels at once instead of waiting up to a second for the next timer
            // tick.
            setTime();
        }

        public void setTime()
        {
            // DateTime.Now.ToString() uses the current culture's short date and long time, for
            // example "dd/MM/yyyy HH:mm:ss". The date label takes the text before the first space
            // and the time label takes everything after it, so a trailing "PM" stays with the
            // time. A format with no space makes IndexOf return -1, and then the date Substring
            // throws.
            String str = DateTime.Now.ToString();

            lbl_Time.Text = str.Substring(str.IndexOf(" ") + 1);
            lbl_Date.Text = str.Substring(0, str.IndexOf(" "));
            // Set after the text so the label sizes itself to the new time string.
            lbl_Time.AutoSize = true;
        }

        private void TOP_BAR_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes are cancelled (Alt+F4, system menu). Closes requested by code,
            // Windows shutdown or the task manager still go through.
            if (CloseReason.UserClosing == e.CloseReason)
                e.Cancel = true;
        }

        private void subVoice_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem subMenu = (ToolStripMenuItem)sender;
            // For example, clicking File_04 stores "File_04". The field is simply overwritten, so
            // two clicks made before the host reads it leave only the second name.
            _Global.MessaggiMENU = subMenu.Name;
        }

        private void Voce_Paint(object sender, PaintEventArgs e)
        {
            // Hooked to the Paint event of the six top items only.
            ToolStripMenuItem subMenu = (ToolStripMenuItem)sender;

            if (subMenu.DropDownItems.Count != 0)
            {

                // A drop-down child reports Visible only while its menu is open, so the highlight
                // stays on for as long as the drop-down is showing, not just while hovering.
                if (subMenu.Selected || subMenu.DropDownItems[0].Visible)
                    PaintHighlight(e, subMenu);
                
            }
            else
            {
                if (subMenu.Selected)
                    PaintHighlight(e, subMenu);

            }

        }

        private void subVoice_Paint(object sender, PaintEventArgs e)
        {
        }

        private void PaintHighlight(PaintEventArgs pEvArgs, ToolStripMenuItem menuItem)
        {

            // The background image is stretched to the clip width and a fixed 34-pixel height,
            // starting at the clip's top-left corner. It is drawn after the item's default
            // rendering, so it covers that rendering.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(pEvArgs.ClipRectangle.Location, new System.Drawing.Size(pEvArgs.ClipRectangle.Width, 34));
            pEvArgs.Graphics.DrawImage((Image)resManager.GetObject("MenuSelected"), rect);

            // Create font and brush.;
            System.Drawing.Font drawFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);
            // The text is centered both ways inside the clip rectangle. When the whole item is
            // repainted, the clip rectangle equals the item's bounds.
            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.Alignment = System.Drawing.StringAlignment.Center;// imposto la stringa allìinterno relativamente alla larghezza della variabile rect
            drawFormat.LineAlignment = StringAlignment.Center;

            // Draw string to screen.
            pEvArgs.Graphics.DrawString(menuItem.Text,
                                        drawFont,
                                        System.Drawing.Brushes.White,
                                        pEvArgs.ClipRectangle, drawFormat);


        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms (Interval set in the designer). A new VolumeDeviceClass
            // enumerates the volumes on each tick.
            setTime();
            // The main form refreshes the USB list on WM_DEVICECHANGE, which X11 never sends: a
            // change in the number of volumes refreshes it here.
            if (new VolumeDeviceClass().Devices.Count != deviceCount)
                loadUSB();
        }

        private void TOP_BAR_Load(object sender, EventArgs e)
        {
            // For any other program kind, the items keep their designer states until the host
            // calls refreshTOPBAR.
            if (_Global.labelProg == DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.PROGRAM.MACH)
                refreshTOPBAR();
        }

        //Metodo che controlla le eventuali USB collegate
        public void loadUSB()
        {
            // i counts every volume, USB or not. Because deviceCount equals the number of volumes,
            // i <= deviceCount holds for each one in the loop, and IsUsb alone decides whether a
            // volume is listed.
            Int32 i = 0;
            String volumeInfo = null;

            VolumeDeviceClass myDevices = new VolumeDeviceClass();
            try
            {
                // Stored before anything can throw, so Timer_Tick stops re-triggering for this
                // count even if building the list fails.
                deviceCount = myDevices.Devices.Count;
                //Pulisco la ContextMenu delle USB
                contextListUSB.Items.Clear();
                foreach (Volume device in myDevices.Devices)
                {
                    if (i <= deviceCount && device.IsUsb == true)
                    {
                        pb_USB.Visible = true;
                        _Global.USBPresente = true;
                        // The menu text is the friendly name up to its first space, then "... ("
                        // and the drive, then ")". Example: "ABC Flash Disk" on E: gives "ABC...
                        // (E:)". A friendly name with no space, or a volume with no disks, throws
                        // here, and the catch below ends the loop early.
                        volumeInfo = device.Disks[0].FriendlyName.Substring(0, device.Disks[0].FriendlyName.IndexOf(" ")) + "... (" + device.LogicalDrive + ")";
                        contextListUSB.Items.Add(volumeInfo);
                        // The Tag holds the Volume itself for ejectUSB_Click. The list is cleared
                        // on each load, so old items and their handlers are dropped with it.
                        contextListUSB.Items[contextListUSB.Items.Count - 1].Tag = device;
                        contextListUSB.Items[contextListUSB.Items.Count - 1].Click += new EventHandler(ejectUSB_Click);
                    }
                    i++;
                }

                // pb_USB and USBPresente are set true inside the loop; only an empty list turns
                // them off again.
                if (contextListUSB.Items.Count == 0)
                {
                    pb_USB.Visible = false;
                    _Global.USBPresente = false;
                }
            }
            catch (Exception exc)
            {
                // The exception is swallowed. The menu then keeps the items added so far, and the
                // icon and flag keep their last values.
                String messaggio = exc.ToString();
            }
        }

        //Metodo che rimuove in sicurezza le USB
        private void ejectUSB_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem usbItem = (ToolStripMenuItem)sender;
            // Tag is the object stored by loadUSB, cast to Device for ejection.
            ejectUSB((Device)usbItem.Tag);
        }
        private void ejectUSB(Device device)
        {
            if (device == null)
                return;

            // Eject returns null on success. Any other string shows message 1013, taken from the
            // database in the current language.
            string ret = device.Eject(true);
            if (ret != null)
            {
                Int32 caption = 1013;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(caption.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, _Global.CurrentLanguage);
            }
        }


        private void pb_USB_MouseHover(object sender, EventArgs e)
        {
        }

        private void tsm_SW_Click(object sender, EventArgs e)
        {
            Int32 caption;
            // The doc folder comes from replacing a fixed segment of programPath; if that segment
            // is absent, Replace leaves the path unchanged. The lookup order is: the exact file
            // (name + language code + version), then the newest "*.pdf" for that language, then
            // message 1040, then the exact "IN" file, and finally the newest "IN*.pdf".
            String userManualRoot = _Global.programPath.Replace("\\Progetti\\Pellatra.net\\BOTTEROGLASS\\Bin", "\\bratatra") + "\\doc\\SW";
            
            if (Directory.Exists(userManualRoot))
            {

                String completePath;
                DLL_GLOBAL.CultureInfoPritezo ci = new DLL_GLOBAL.CultureInfoPritezo(_Global.CurrentLanguage);
                // "it-IT" is narrowed to "it" before CodManualistica is read, so Italian uses the
                // neutral culture's code.
                if (_Global.CurrentLanguage == "it-IT")
                    ci = new DLL_GLOBAL.CultureInfoPritezo("it");

                completePath = userManualRoot + @"\" + _Global.ManualFileName + ci.CodManualistica + _Global.ManualVersion;
                if (System.IO.File.Exists(completePath))
                {
                    try
                    {
                        // The path is wrapped in quotes so that spaces in it reach the reader as a
                        // single argument.
                        System.Diagnostics.Process.Start(_Global.ManualAdobeReader, "\"" + completePath + "\"");
                    }
                    catch (Exception ex)
                    {
                        String strEx = ex.ToString();
                        MessageBoxZALREVIA.Show(" Acrobat Reader missing! ",
                            MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO,
                             _Global.CurrentLanguage);
                    }
                }
                else
                {
                    if (!CercaVersRecente(_Global.ManualFileName + ci.CodManualistica + @"*.pdf", userManualRoot))
                    {
                        caption = 1040;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(caption.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + completePath, MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO, _Global.CurrentLanguage);

                        completePath = userManualRoot + @"\" + _Global.ManualFileName + "IN" + _Global.ManualVersion;
                        if (System.IO.File.Exists(completePath))
                        {
                            try
                            {
                                System.Diagnostics.Process.Start(_Global.ManualAdobeReader, "\"" + completePath + "\"");
                            }
                            catch (Exception ex)
                            {
                                String strEx = ex.ToString();
                                MessageBoxZALREVIA.Show(" Acrobat Reader missing! ",
                                    MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO,
                                     _Global.CurrentLanguage);
                            }
                        }
                        else
                            CercaVersRecente(_Global.ManualFileName + @"IN*.pdf", userManualRoot);
                    }
                }
            }
            else
            {
                caption = 1040;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(caption.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + userManualRoot, MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO, _Global.CurrentLanguage);
            }
        }

        private Boolean CercaVersRecente(String ParamRic, String UserManPath)
        {
            Boolean Trovato = false;
            // The pattern is matched inside UserManPath only. Callers check Directory.Exists
            // first, because GetFiles throws on a missing folder.
            String[] files = System.IO.Directory.GetFiles(UserManPath, ParamRic);
            String actualPath = "";
            if (files.Length > 0)
            {
                DateTime dtActual = System.IO.File.GetCreationTime(files[0]);
                actualPath = files[0];
                foreach (String s in files)
                {
                    // The strict > keeps the first file found when creation times tie.
                    if (System.IO.File.GetCreationTime(s) > dtActual)
                    {
                        dtActual = System.IO.File.GetCreationTime(s);
                        actualPath = s;
                    }
                }

                try
                {
                    // Set before the launch, so a reader failure still returns true and callers
                    // skip their not-found message.
                    Trovato = true;
                    System.Diagnostics.Process.Start(_Global.ManualAdobeReader, "\"" + actualPath + "\"");
                }
                catch (Exception e)
                {
                    String strEx = e.ToString();
                    MessageBoxZALREVIA.Show(" Acrobat Reader missing! ",
                        MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO,
                         _Global.CurrentLanguage);
                }
            }

            return Trovato;

        }

        private void tsm_UM_Click(object sender, EventArgs e)
        {
            Int32 caption;
            // Follows the same lookup order as tsm_SW_Click, using the UserManual name and version
            // and the UM folder.
            String userManualRoot = _Global.programPath.Replace("\\Progetti\\Pellatra.net\\BOTTEROGLASS\\Bin", "\\bratatra") + "\\doc\\UM";

            if (Directory.Exists(userManualRoot))
            {
                String completePath;
                DLL_GLOBAL.CultureInfoPritezo ci = new DLL_GLOBAL.CultureInfoPritezo(_Global.CurrentLanguage);
                if (_Global.CurrentLanguage == "it-IT")
                    ci = new DLL_GLOBAL.CultureInfoPritezo("it");

                completePath = userManualRoot + @"\" + _Global.UserManualFileName + ci.CodManualistica + _Global.UserManualVersion;
                if (System.IO.File.Exists(completePath))
                {
                    try
                    {
                        System.Diagnostics.Process.Start(_Global.ManualAdobeReader, "\"" + completePath + "\"");
                    }
                    catch (Exception ex)
                    {
                        String strEx = ex.ToString();
                        MessageBoxZALREVIA.Show(" Acrobat Reader missing! ",
                            MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO,
                             _Global.CurrentLanguage);
                    }
                }
                else
                {
                    if (!CercaVersRecente(_Global.UserManualFileName + ci.CodManualistica + @"*.pdf", userManualRoot))
                    {
                        caption = 1040;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(caption.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + completePath, MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO, _Global.CurrentLanguage);
                        completePath = userManualRoot + @"\" + _Global.UserManualFileName + "IN" + _Global.UserManualVersion;
                        if (System.IO.File.Exists(completePath))
                        {
                            try
                            {
                                System.Diagnostics.Process.Start(_Global.ManualAdobeReader, "\"" + completePath + "\"");
                            }
                            catch (Exception ex)
                            {
                                String strEx = ex.ToString();
                                MessageBoxZALREVIA.Show(" Acrobat Reader missing! ",
                                    MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO,
                                     _Global.CurrentLanguage);
                            }
                        }
                        else
                            CercaVersRecente(_Global.UserManualFileName + @"IN*.pdf", userManualRoot);
                    }
                }                
            }
            else
            {
                caption = 1040;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(caption.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + userManualRoot, MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO, _Global.CurrentLanguage);
            }
        }

        private void tsm_R_Click(object sender, EventArgs e)
        {
            Int32 caption;
            String userManualRoot = _Global.programPath.Replace("\\Progetti\\Pellatra.net\\BOTTEROGLASS\\Bin", "\\bratatra") + "\\doc\\R";
            
            if (Directory.Exists(userManualRoot))
            {
                String completePath;
                // Spare-parts files carry no language code, and there is no "IN" fallback after
                // the newest-match search.
                completePath = userManualRoot + @"\" + _Global.SparePartsFileName + _Global.SparePartsVersion;
                if (System.IO.File.Exists(completePath))
                {
                    try
                    {
                        System.Diagnostics.Process.Start(_Global.ManualAdobeReader, "\"" + completePath + "\"");
                    }
                    catch (Exception ex)
                    {
                        String strEx = ex.ToString();
                        MessageBoxZALREVIA.Show(" Acrobat Reader missing! ",
                            MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO,
                             _Global.CurrentLanguage);
                    }
                }
                else
                {
                    if (!CercaVersRecente(_Global.SparePartsFileName + @"*.pdf", userManualRoot))
                    {
                        caption = 1040;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(caption.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + completePath, MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO, _Global.CurrentLanguage);
                    }
                }
            }
            else
            {
                caption = 1040;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(caption.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + userManualRoot, MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO, _Global.CurrentLanguage);
            }
        }

        private void tSMShortKeys_Click(object sender, EventArgs e)
        {
            Int32 caption;
            // The shortcut dialog opens only when DebugCiclo is set; otherwise message 1106 is
            // shown. ShowDialog blocks until the dialog closes.
            if (_Global.DebugCiclo)
            {
                if (_ShortKeys != null)
                    _ShortKeys.Close();

                _ShortKeys = new ShortKeys(_Global);
                _ShortKeys.ShowDialog();
            }
            else
            {
                caption = 1106;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(caption.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.YES_NO, _Global.CurrentLanguage);
            }

        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // Sends the same name as the File_12 menu item, so the host treats the button and the
            // menu entry alike.
            _Global.MessaggiMENU = "File_12";
        }
    }
}
