/*
 * Shows one trace text file at a time in a list box and pages through the file list held in
 * Global. A 50 ms timer polls a readiness flag, stops itself once the flag is set, and loads the
 * file at indexTask, which starts at 0. Prev and Next move indexTask and reload the list, and
 * UpdateButtonStatus enables each button only while a neighbouring file exists, swapping in its ON
 * or OFF image.
 */
using DLL_GLOBAL;
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Timers;
using System.Xml.Serialization;

namespace PELLATRA
{
    public partial class TaskTrace : Form
    {
        Global _Global;
        /// <summary>
        /// Index into RtxWinTaskTraceFiles.Files; the disabled buttons keep it between 0 and
        /// nFiles-1.
        /// </summary>
        int indexTask;
        private ResourceManager myResManager = null;

        public TaskTrace(Global _Glob, ResourceManager resManager)
        {
            indexTask = 0;
            _Global = _Glob;
            myResManager = resManager;
            InitializeComponent();
        }

        private void tmr_CheckDataReady_Tick(object sender, EventArgs e)
        {
            if (_Global.TaskTraceFilesReady)
            {
                // The timer is stopped before loading; btn_Click relies on this to allow paging
                // only after the first load.
                tmr_CheckDataReady.Stop();
                refreshListBox();
            }
        }

        private void refreshListBox()
        {
            // The list is cleared only after the file opens, so if opening throws, the previous
            // lines stay shown.
            StreamReader sr = new StreamReader(_Global.RtxWinTaskTraceFiles.Files[indexTask].FileName);

            lb_TaskTrace.Items.Clear();
            while (sr.EndOfStream == false)
                lb_TaskTrace.Items.Add(sr.ReadLine());

            sr.Close();

            // Selecting the last line scrolls the list to the end of the file.
            if (lb_TaskTrace.Items.Count > 0)
                lb_TaskTrace.SelectedIndex = lb_TaskTrace.Items.Count - 1;

            UpdateButtonStatus();
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // Nothing to page through until the first file has been loaded.
            if (tmr_CheckDataReady.Enabled)
                return;

            Button btn = (Button)sender;
            string name = btn.Name;
            switch (name)
            {
                case "btn_PrevTask": indexTask--; break;
                case "btn_NextTask": indexTask++; break;
            }

            refreshListBox();
        }

        private void UpdateButtonStatus()
        {
            if (indexTask > 0)
            {
                btn_PrevTask.Enabled = true;
                btn_PrevTask.BackgroundImage = (System.Drawing.Image)myResManager.GetObject("PrevTrace_ON");
            }
            else
            {
                btn_PrevTask.Enabled = false;
                btn_PrevTask.BackgroundImage = (System.Drawing.Image)myResManager.GetObject("PrevTrace_OFF");
            }

            // With nFiles 3, index 2 disables Next and index 0 disables Prev; with nFiles 1 both
            // are disabled.
            if (indexTask < _Global.RtxWinTaskTraceFiles.nFiles - 1)
            {
                btn_NextTask.Enabled = true;
                btn_NextTask.BackgroundImage = (System.Drawing.Image)myResManager.GetObject("NextTrace_ON");
            }
            else
            {
                btn_NextTask.Enabled = false;
                btn_NextTask.BackgroundImage = (System.Drawing.Image)myResManager.GetObject("NextTrace_OFF");
            }
        }

        private void TaskTrace_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Escape close the form whichever control has focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();
        }
    }
}
