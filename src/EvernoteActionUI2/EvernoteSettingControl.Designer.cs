namespace EvernoteActionUI2
{
    partial class EvernoteSettingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvernoteSettingControl));
            this.notebookCombo = new System.Windows.Forms.ComboBox();
            this.noteBookLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // notebookCombo
            // 
            this.notebookCombo.FormattingEnabled = true;
            resources.ApplyResources(this.notebookCombo, "notebookCombo");
            this.notebookCombo.Name = "notebookCombo";
            this.notebookCombo.SelectedIndexChanged += new System.EventHandler(this.notebookCombo_SelectedIndexChanged);
            // 
            // noteBookLabel
            // 
            resources.ApplyResources(this.noteBookLabel, "noteBookLabel");
            this.noteBookLabel.Name = "noteBookLabel";
            // 
            // EvernoteSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.notebookCombo);
            this.Controls.Add(this.noteBookLabel);
            this.Name = "EvernoteSettingControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox notebookCombo;
        private System.Windows.Forms.Label noteBookLabel;
    }
}
