/*
 * Modal notice shown after cleaning; its only button closes it.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace FoxCleaner
{
    public partial class MessageForm : Form
    {
        public MessageForm()
        {
            InitializeComponent();
        }

        private void Continue_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
