namespace GaldeLia.Controls
{
    sealed partial class SyntaxEditorGoTo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        private DevExpress.XtraEditors.TextEdit lineNumberTextEdit;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraEditors.SimpleButton oKSimpleButton;
        private System.Windows.Forms.Label lineNumberLabel;
        private System.Windows.Forms.TableLayoutPanel goToTableLayoutPanel;
        private ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyntaxEditorGoTo));
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.lineNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.oKSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.lineNumberLabel = new System.Windows.Forms.Label();
            this.goToTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.lineNumberTextEdit.Properties)).BeginInit();
            this.goToTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelSimpleButton.Location = new System.Drawing.Point(190, 70);
            this.cancelSimpleButton.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(90, 25);
            this.cancelSimpleButton.TabIndex = 2;
            this.cancelSimpleButton.Text = "Cancel";
            // 
            // lineNumberTextEdit
            // 
            this.lineNumberTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.goToTableLayoutPanel.SetColumnSpan(this.lineNumberTextEdit, 2);
            this.lineNumberTextEdit.Location = new System.Drawing.Point(0, 18);
            this.lineNumberTextEdit.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lineNumberTextEdit.Name = "lineNumberTextEdit";
            this.lineNumberTextEdit.Size = new System.Drawing.Size(280, 20);
            this.lineNumberTextEdit.TabIndex = 1;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Wildcards.png");
            // 
            // oKSimpleButton
            // 
            this.oKSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.oKSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.oKSimpleButton.Location = new System.Drawing.Point(0, 70);
            this.oKSimpleButton.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.oKSimpleButton.Name = "oKSimpleButton";
            this.oKSimpleButton.Size = new System.Drawing.Size(90, 25);
            this.oKSimpleButton.TabIndex = 0;
            this.oKSimpleButton.Text = "OK";
            this.oKSimpleButton.Click += new System.EventHandler(this.oKSimpleButton_Click);
            // 
            // lineNumberLabel
            // 
            this.lineNumberLabel.AutoSize = true;
            this.goToTableLayoutPanel.SetColumnSpan(this.lineNumberLabel, 2);
            this.lineNumberLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineNumberLabel.Location = new System.Drawing.Point(0, 0);
            this.lineNumberLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lineNumberLabel.Name = "lineNumberLabel";
            this.lineNumberLabel.Size = new System.Drawing.Size(280, 13);
            this.lineNumberLabel.TabIndex = 0;
            this.lineNumberLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // goToTableLayoutPanel
            // 
            this.goToTableLayoutPanel.AutoSize = true;
            this.goToTableLayoutPanel.ColumnCount = 2;
            this.goToTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.goToTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.goToTableLayoutPanel.Controls.Add(this.lineNumberTextEdit, 0, 1);
            this.goToTableLayoutPanel.Controls.Add(this.cancelSimpleButton, 1, 2);
            this.goToTableLayoutPanel.Controls.Add(this.oKSimpleButton, 0, 2);
            this.goToTableLayoutPanel.Controls.Add(this.lineNumberLabel, 0, 0);
            this.goToTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.goToTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.goToTableLayoutPanel.Name = "goToTableLayoutPanel";
            this.goToTableLayoutPanel.RowCount = 3;
            this.goToTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.goToTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.goToTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.goToTableLayoutPanel.Size = new System.Drawing.Size(280, 118);
            this.goToTableLayoutPanel.TabIndex = 0;
            // 
            // SyntaxEditorGoTo
            // 
            this.AcceptButton = this.oKSimpleButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.cancelSimpleButton;
            this.ClientSize = new System.Drawing.Size(300, 138);
            this.Controls.Add(this.goToTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SyntaxEditorGoTo";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Go To Line";
            ((System.ComponentModel.ISupportInitialize)(this.lineNumberTextEdit.Properties)).EndInit();
            this.goToTableLayoutPanel.ResumeLayout(false);
            this.goToTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
