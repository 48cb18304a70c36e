/*
 * Main window that takes the user through choosing the executable, scanning and cleaning.
 * EnabledControls maps each Step to the toolbar buttons that are enabled, so Clean is reachable
 * only after a Scan has filled the list. Scan and Clean run their Batches work inside a modal
 * WaitForm and then update the list on the UI thread. A worker error puts the window back in the
 * Ready2Scan step.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FoxCleaner
{
    public partial class MainForm : Form
    {
        enum Step : int { InProgress = 0, Initial, Ready2Scan, ScanDone }

        Batches jobs;
        Version currentVersion;
        /// <summary>
        /// Toggled by the select button, so alternate clicks check and then uncheck every row.
        /// </summary>
        bool checkedBox = false;
        private void EnabledControls(int step)
        {
            switch (step)
            {
                case (int) Step.InProgress:
                    cmdFindFoxmail.Enabled = false;
                    cmdScan.Enabled = false;
                    cmdSelect.Enabled = false;
                    cmdClean.Enabled = false;
                    break;
                case (int) Step.Initial:
                    cmdFindFoxmail.Enabled = true;
                    cmdScan.Enabled = false;
                    cmdSelect.Enabled = false;
                    cmdClean.Enabled = false;
                    break;
                case (int) Step.Ready2Scan:
                    cmdFindFoxmail.Enabled = true;
                    cmdScan.Enabled = true;
                    cmdSelect.Enabled = false;
                    cmdClean.Enabled = false;
                    break;
                case (int) Step.ScanDone:
                    cmdFindFoxmail.Enabled = true;
                    cmdScan.Enabled = true;
                    cmdSelect.Enabled = true;
                    cmdClean.Enabled = true;
                    break;
            }
            // Repaints at once, so the new button state shows before the next dialog opens.
            this.Refresh();
        }

        /// <summary>
        /// Returns the chosen file's folder when its version is compatible, else the path passed
        /// in, so a cancelled or rejected choice leaves the text box unchanged. An accepted folder
        /// is also stored as the last directory.
        /// </summary>
        private string FindFoxmailPath(string path = "")
        {
            string selectedPath = path;
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = string.IsNullOrEmpty(path) ? Properties.Resources.c_ : path;
                openFileDialog.Filter = Properties.Resources.foxmailFilter;
                // FilterIndex is 1-based, so this preselects the second entry of the filter
                // resource.
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string pathFile = openFileDialog.FileName;
                    // currentVersion is replaced even when the new choice is rejected, so Scan
                    // stays disabled until a supported file is picked.
                    currentVersion = new Version(pathFile);
                    if (currentVersion.IsCompatibleVersion())
                    {
                        selectedPath = new FileInfo(pathFile).DirectoryName;
                        FcConfig.UpdateString(FcConfig.LAST_DIRECTORY_KEY, selectedPath);
                    }
                    else
                    {
                        MessageBox.Show(
                            Properties.Resources.VersionNotSupported.Replace("%1", currentVersion.ToString()),
                            Properties.Resources.VersionNotSupportedLabel,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation
                            );
                    }
                }
            }
            return selectedPath;
        }

        /// <summary>
        /// Shows what stopped a scan or clean; the list no longer matches the folder, so only Find
        /// and Scan stay enabled.
        /// </summary>
        private bool WorkerFailed(WaitForm waitF)
        {
            if (waitF.Error == null)
                return false;
            MessageBox.Show(waitF.Error.Message, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
            EnabledControls((int)Step.Ready2Scan);
            return true;
        }

        private void Scan(object sender, EventArgs e)
        {
            EnabledControls((int) Step.InProgress);
            mainList.Items.Clear();
            // A new Batches object rereads the JSON file on each scan, so edits to that file take
            // effect without a restart. It needs a compatible currentVersion, which the enabled
            // Scan button implies.
            jobs = new Batches(txtPath.Text, currentVersion);

            using (WaitForm waitF = new WaitForm(jobs.Scan))
            {
                waitF.ShowDialog(this);
                if (WorkerFailed(waitF))
                    return;
            }

            foreach (string[] row in jobs.GetListViewInfo())
            {
                // A new item starts with one subitem for the checkbox column, so the name, size
                // and description land at indexes 1, 2 and 3. Clean reads the name from index 1
                // and writes index 2.
                ListViewItem lvItem = new ListViewItem(); //parent item
                lvItem.SubItems.Add(row[0]);
                lvItem.SubItems.Add(row[1]);
                lvItem.SubItems.Add(row[2]);
                mainList.Items.Add(lvItem);
                this.Refresh(); //update main
            }
            EnabledControls((int)Step.ScanDone);
        }

        private void Clean(object sender, EventArgs e)
        {
            // The buttons are disabled before the confirmation appears, so they cannot be used
            // while it is open; Cancel returns to ScanDone below.
            EnabledControls((int)Step.InProgress);
            if (MessageBox.Show(
                    Properties.Resources.CleanWarning,
                    Properties.Resources.Warning,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning
                    ) == DialogResult.OK
                )
            {
                List<string> checkedBatches = new List<string>();
                foreach (ListViewItem item in mainList.CheckedItems)
                {
                    checkedBatches.Add(item.SubItems[1].Text);
                }

                jobs.CheckedItems = checkedBatches;

                using (WaitForm waitF = new WaitForm(jobs.Clean))
                {
                    waitF.ShowDialog(this);
                    if (WorkerFailed(waitF))
                        return;
                }

                // Cleaned rows are shown with a size of 0, formatted as "0.0" with the byte
                // suffix, instead of being rescanned.
                foreach (ListViewItem item in mainList.CheckedItems)
                {
                    item.SubItems[2].Text = Program.FileSizeFormatter.FormatSize(0);
                    this.Refresh();
                }

                using (MessageForm confirmForm = new MessageForm())
                {
                    confirmForm.ShowDialog(this);
                }
                // Batch.Clean emptied each selection, so Select and Clean stay off until the next
                // Scan.
                EnabledControls((int)Step.Ready2Scan);
            }
            else
                EnabledControls((int)Step.ScanDone);
        }

        private void FindFoxmail_Click(object sender, EventArgs e)
        {
            EnabledControls((int) Step.InProgress);
            mainList.Items.Clear();
            txtPath.Text = FindFoxmailPath(txtPath.Text);
            // currentVersion stays null until an executable is first chosen or found at startup.
            if (currentVersion != null && currentVersion.IsCompatibleVersion())
                EnabledControls((int) Step.Ready2Scan);
            else
                EnabledControls((int) Step.Initial);
        }

        public MainForm()
        {
            InitializeComponent();
            EnabledControls((int) Step.Initial);
            FcConfig.InitializeLastDirectory();
            txtPath.Text = FcConfig.ReadString(FcConfig.LAST_DIRECTORY_KEY);
            // The stored folder is joined directly to the executable name resource. A missing file
            // or an incompatible version leaves the form in the Initial step.
            string fPath = txtPath.Text +  Properties.Resources.exe;
            if (File.Exists(fPath))
            {
                currentVersion = new Version(fPath);
                if (currentVersion.IsCompatibleVersion())
                {
                    EnabledControls((int) Step.Ready2Scan);
                }
            }
        }

        private void CmdSelect_Click(object sender, EventArgs e)
        {
            checkedBox = !checkedBox;
            foreach (ListViewItem item in mainList.Items)
            {
                item.Checked = checkedBox;
            }
        }

        private void Icons8(object sender, EventArgs e)
        {
            Process.Start(Properties.Resources.Icons8Url);
        }

        private void TFFP(object sender, EventArgs e)
        {
            Process.Start(Properties.Resources.TFFPUrl);
        }

        private void ToolStripLabel_MouseHover(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }

        private void StatusStrip1_MouseHover(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }
    }
}
