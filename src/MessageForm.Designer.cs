namespace FoxCleaner
{
    partial class MessageForm
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBroom = new System.Windows.Forms.PictureBox();
            this.cmdContinue = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBroom)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBroom
            // 
            resources.ApplyResources(this.pictureBroom, "pictureBroom");
            this.pictureBroom.Image = global::FoxCleaner.Properties.Resources.icons8_broom_100;
            this.pictureBroom.Name = "pictureBroom";
            this.pictureBroom.TabStop = false;
            // 
            // cmdContinue
            // 
            resources.ApplyResources(this.cmdContinue, "cmdContinue");
            this.cmdContinue.Name = "cmdContinue";
            this.cmdContinue.UseVisualStyleBackColor = true;
            this.cmdContinue.Click += new System.EventHandler(this.Continue_Click);
            // 
            // MessageForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.cmdContinue);
            this.Controls.Add(this.pictureBroom);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MessageForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBroom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBroom;
        private System.Windows.Forms.Button cmdContinue;
    }
}
