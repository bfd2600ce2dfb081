namespace TeldeBex
{
    partial class FormMaterialProperties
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
            this.btnClose = new System.Windows.Forms.Button();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvMalzemeOzellikleri = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMalzemeOzellikleri)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(513, 353);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 31);
            this.btnClose.TabIndex = 340;
            this.btnClose.Text = "Kapat";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(140, 41);
            this.tbName.MaxLength = 51;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(421, 20);
            this.tbName.TabIndex = 360;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 362;
            this.label2.Text = "Açıklama";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(139, 15);
            this.tbCode.MaxLength = 21;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(200, 20);
            this.tbCode.TabIndex = 359;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 361;
            this.label1.Text = "Kodu";
            // 
            // dgvMalzemeOzellikleri
            // 
            this.dgvMalzemeOzellikleri.AllowUserToAddRows = false;
            this.dgvMalzemeOzellikleri.AllowUserToDeleteRows = false;
            this.dgvMalzemeOzellikleri.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvMalzemeOzellikleri.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMalzemeOzellikleri.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMalzemeOzellikleri.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvMalzemeOzellikleri.Location = new System.Drawing.Point(12, 78);
            this.dgvMalzemeOzellikleri.MultiSelect = false;
            this.dgvMalzemeOzellikleri.Name = "dgvMalzemeOzellikleri";
            this.dgvMalzemeOzellikleri.RowHeadersVisible = false;
            this.dgvMalzemeOzellikleri.Size = new System.Drawing.Size(576, 259);
            this.dgvMalzemeOzellikleri.TabIndex = 356;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnSave.Location = new System.Drawing.Point(432, 353);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 31);
            this.btnSave.TabIndex = 357;
            this.btnSave.Text = "Kaydet";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormMaterialProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(606, 400);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvMalzemeOzellikleri);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMaterialProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Malzeme Özellik Tanımlama";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMalzemeOzellikleri)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvMalzemeOzellikleri;
        private System.Windows.Forms.Button btnSave;
    }
}
