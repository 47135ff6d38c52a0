namespace GaldeLia.RS232Service
{
    partial class ReceiveDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal DevExpress.XtraEditors.SimpleButton finishedSimpleButton;
        private System.Windows.Forms.TableLayoutPanel receiveTableLayoutPanel;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.finishedSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.receiveTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.receiveTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // finishedSimpleButton
            // 
            this.finishedSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.finishedSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.finishedSimpleButton.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.finishedSimpleButton.Location = new System.Drawing.Point(79, 26);
            this.finishedSimpleButton.Name = "finishedSimpleButton";
            this.finishedSimpleButton.Size = new System.Drawing.Size(71, 23);
            this.finishedSimpleButton.TabIndex = 1;
            this.finishedSimpleButton.Text = "Finished";
            // 
            // receiveTableLayoutPanel
            // 
            this.receiveTableLayoutPanel.AutoSize = true;
            this.receiveTableLayoutPanel.ColumnCount = 1;
            this.receiveTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.receiveTableLayoutPanel.Controls.Add(this.finishedSimpleButton, 0, 0);
            this.receiveTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receiveTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.receiveTableLayoutPanel.Name = "receiveTableLayoutPanel";
            this.receiveTableLayoutPanel.RowCount = 1;
            this.receiveTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.receiveTableLayoutPanel.Size = new System.Drawing.Size(229, 71);
            this.receiveTableLayoutPanel.TabIndex = 2;
            // 
            // ReceiveDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.finishedSimpleButton;
            this.ClientSize = new System.Drawing.Size(229, 71);
            this.ControlBox = false;
            this.Controls.Add(this.receiveTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceiveDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.receiveTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
