namespace TeldeBex
{
    partial class FormGiftVoucher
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGiftVoucher));
            this.tbCode = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbActive = new System.Windows.Forms.ComboBox();
            this.dgvGiftVoucherRow = new System.Windows.Forms.DataGridView();
            this.btnBarcodePrint = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hediyeÇekiDüzenleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbTotal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpBeg = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.tbtlnr1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbMaxAmount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlEntry = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGiftVoucherRow)).BeginInit();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(78, 15);
            this.tbCode.MaxLength = 21;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(268, 20);
            this.tbCode.TabIndex = 350;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Location = new System.Drawing.Point(839, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 31);
            this.btnClose.TabIndex = 339;
            this.btnClose.Text = "Kapat";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(403, 367);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 31);
            this.btnCancel.TabIndex = 348;
            this.btnCancel.Text = "Vazgeç";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(78, 41);
            this.tbName.MaxLength = 51;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(400, 20);
            this.tbName.TabIndex = 351;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 353;
            this.label2.Text = "Açıklama";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(309, 367);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 31);
            this.btnSave.TabIndex = 347;
            this.btnSave.Text = "Kaydet";
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // cbActive
            // 
            this.cbActive.FormattingEnabled = true;
            this.cbActive.Items.AddRange(new object[] {
            "Kullanımda",
            "Kullanım Dışı"});
            this.cbActive.Location = new System.Drawing.Point(369, 14);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new System.Drawing.Size(109, 21);
            this.cbActive.TabIndex = 355;
            // 
            // dgvGiftVoucherRow
            // 
            this.dgvGiftVoucherRow.AllowUserToAddRows = false;
            this.dgvGiftVoucherRow.AllowUserToDeleteRows = false;
            this.dgvGiftVoucherRow.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvGiftVoucherRow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvGiftVoucherRow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGiftVoucherRow.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvGiftVoucherRow.Location = new System.Drawing.Point(9, 6);
            this.dgvGiftVoucherRow.MultiSelect = false;
            this.dgvGiftVoucherRow.Name = "dgvGiftVoucherRow";
            this.dgvGiftVoucherRow.RowHeadersVisible = false;
            this.dgvGiftVoucherRow.Size = new System.Drawing.Size(406, 412);
            this.dgvGiftVoucherRow.TabIndex = 349;
            // 
            // btnBarcodePrint
            // 
            this.btnBarcodePrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBarcodePrint.BackgroundImage")));
            this.btnBarcodePrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBarcodePrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBarcodePrint.Location = new System.Drawing.Point(350, 8);
            this.btnBarcodePrint.Name = "btnBarcodePrint";
            this.btnBarcodePrint.Size = new System.Drawing.Size(65, 31);
            this.btnBarcodePrint.TabIndex = 328;
            this.btnBarcodePrint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBarcodePrint.UseVisualStyleBackColor = true;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnNew.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnNew.Location = new System.Drawing.Point(9, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(53, 31);
            this.btnNew.TabIndex = 336;
            this.btnNew.Text = "Yeni";
            this.btnNew.UseVisualStyleBackColor = false;
            // 
            // btnChange
            // 
            this.btnChange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnChange.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnChange.Location = new System.Drawing.Point(76, 8);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(53, 31);
            this.btnChange.TabIndex = 337;
            this.btnChange.Text = "Değiştir";
            this.btnChange.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnBarcodePrint);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnChange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 424);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(921, 44);
            this.panel1.TabIndex = 356;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 352;
            this.label1.Text = "Kodu";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hediyeÇekiDüzenleToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(182, 26);
            // 
            // hediyeÇekiDüzenleToolStripMenuItem
            // 
            this.hediyeÇekiDüzenleToolStripMenuItem.Name = "hediyeÇekiDüzenleToolStripMenuItem";
            this.hediyeÇekiDüzenleToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.hediyeÇekiDüzenleToolStripMenuItem.Text = "Hediye Çeki düzenle";
            this.hediyeÇekiDüzenleToolStripMenuItem.Click += new System.EventHandler(this.hediyeÇekiDüzenleToolStripMenuItem_Click);
            // 
            // tbTotal
            // 
            this.tbTotal.Location = new System.Drawing.Point(78, 67);
            this.tbTotal.MaxLength = 21;
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.Size = new System.Drawing.Size(93, 20);
            this.tbTotal.TabIndex = 359;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 360;
            this.label3.Text = "Tutar";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 362;
            this.label5.Text = "Tarih";
            // 
            // dtpBeg
            // 
            this.dtpBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeg.Location = new System.Drawing.Point(78, 93);
            this.dtpBeg.Name = "dtpBeg";
            this.dtpBeg.Size = new System.Drawing.Size(168, 20);
            this.dtpBeg.TabIndex = 363;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(270, 94);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(165, 20);
            this.dtpEnd.TabIndex = 364;
            // 
            // tbtlnr1
            // 
            this.tbtlnr1.Location = new System.Drawing.Point(78, 119);
            this.tbtlnr1.MaxLength = 21;
            this.tbtlnr1.Name = "tbtlnr1";
            this.tbtlnr1.Size = new System.Drawing.Size(93, 20);
            this.tbtlnr1.TabIndex = 365;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 366;
            this.label6.Text = "TelNr";
            // 
            // tbMaxAmount
            // 
            this.tbMaxAmount.Location = new System.Drawing.Point(78, 145);
            this.tbMaxAmount.MaxLength = 21;
            this.tbMaxAmount.Name = "tbMaxAmount";
            this.tbMaxAmount.Size = new System.Drawing.Size(93, 20);
            this.tbMaxAmount.TabIndex = 367;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 368;
            this.label4.Text = "Max Kullanım";
            // 
            // pnlEntry
            // 
            this.pnlEntry.BackColor = System.Drawing.SystemColors.Control;
            this.pnlEntry.Controls.Add(this.tbMaxAmount);
            this.pnlEntry.Controls.Add(this.label1);
            this.pnlEntry.Controls.Add(this.btnCancel);
            this.pnlEntry.Controls.Add(this.btnSave);
            this.pnlEntry.Controls.Add(this.cbActive);
            this.pnlEntry.Controls.Add(this.label4);
            this.pnlEntry.Controls.Add(this.label2);
            this.pnlEntry.Controls.Add(this.tbtlnr1);
            this.pnlEntry.Controls.Add(this.tbName);
            this.pnlEntry.Controls.Add(this.label6);
            this.pnlEntry.Controls.Add(this.tbCode);
            this.pnlEntry.Controls.Add(this.dtpEnd);
            this.pnlEntry.Controls.Add(this.label3);
            this.pnlEntry.Controls.Add(this.dtpBeg);
            this.pnlEntry.Controls.Add(this.tbTotal);
            this.pnlEntry.Controls.Add(this.label5);
            this.pnlEntry.Location = new System.Drawing.Point(421, 6);
            this.pnlEntry.Name = "pnlEntry";
            this.pnlEntry.Size = new System.Drawing.Size(493, 412);
            this.pnlEntry.TabIndex = 369;
            // 
            // FormGiftVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(921, 468);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.ControlBox = false;
            this.Controls.Add(this.pnlEntry);
            this.Controls.Add(this.dgvGiftVoucherRow);
            this.Controls.Add(this.panel1);
            this.Name = "FormGiftVoucher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hediye Çekleri";
            this.Load += new System.EventHandler(this.FormGiftVoucher_Load);
            this.Shown += new System.EventHandler(this.FormGiftVoucher_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGiftVoucherRow)).EndInit();
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlEntry.ResumeLayout(false);
            this.pnlEntry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cbActive;
        private System.Windows.Forms.DataGridView dgvGiftVoucherRow;
        private System.Windows.Forms.Button btnBarcodePrint;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem hediyeÇekiDüzenleToolStripMenuItem;
        private System.Windows.Forms.TextBox tbTotal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpBeg;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.TextBox tbtlnr1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbMaxAmount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlEntry;
    }
}
