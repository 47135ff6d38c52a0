/*
 * A fixed, borderless-to-close dialog that shows a progress bar above a Cancel button; both
 * controls are internal so code in the same assembly can drive progress and respond to
 * cancellation.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using  DevExpress.XtraEditors;
namespace GaldeLia.RS232Service
{
    internal class SendDialog : XtraForm
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Clicking yields DialogResult.Cancel, and as the form's CancelButton it also answers
        /// Escape, the only way out since ControlBox is false.
        /// </summary>
        internal DevExpress.XtraEditors.SimpleButton cancelSendingSimpleButton;
        private TableLayoutPanel sendingTableLayoutPanel;
        internal DevExpress.XtraEditors.ProgressBarControl progressBarControl;

        #endregion

        #region Constructors

        public SendDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        /// <summary>
        /// One 250-pixel column: an auto-height row holds the bar, a fixed 75-pixel row centres the
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelSendingSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.sendingTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.sendingTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelSendingSimpleButton
            // 
            this.cancelSendingSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cancelSendingSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelSendingSimpleButton.Location = new System.Drawing.Point(91, 50);
            this.cancelSendingSimpleButton.Name = "cancelSendingSimpleButton";
            this.cancelSendingSimpleButton.Size = new System.Drawing.Size(71, 23);
            this.cancelSendingSimpleButton.TabIndex = 4;
            this.cancelSendingSimpleButton.Text = "Cancel";
            // 
            // sendingTableLayoutPanel
            // 
            this.sendingTableLayoutPanel.AutoSize = true;
            this.sendingTableLayoutPanel.ColumnCount = 1;
            this.sendingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.sendingTableLayoutPanel.Controls.Add(this.cancelSendingSimpleButton, 0, 1);
            this.sendingTableLayoutPanel.Controls.Add(this.progressBarControl, 0, 0);
            this.sendingTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendingTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.sendingTableLayoutPanel.Name = "sendingTableLayoutPanel";
            this.sendingTableLayoutPanel.RowCount = 2;
            this.sendingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sendingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.sendingTableLayoutPanel.Size = new System.Drawing.Size(254, 101);
            this.sendingTableLayoutPanel.TabIndex = 6;
            // 
            // progressBarControl
            // 
            this.progressBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarControl.Location = new System.Drawing.Point(10, 10);
            this.progressBarControl.Margin = new System.Windows.Forms.Padding(10, 10, 10, 3);
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Size = new System.Drawing.Size(234, 10);
            this.progressBarControl.TabIndex = 5;
            // 
            // SendDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelSendingSimpleButton;
            this.ClientSize = new System.Drawing.Size(254, 101);
            this.ControlBox = false;
            this.Controls.Add(this.sendingTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sending";
            this.sendingTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
