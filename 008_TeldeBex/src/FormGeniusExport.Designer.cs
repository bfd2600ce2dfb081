namespace TeldeBex
{
    partial class FormGeniusExport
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
            // components holds only designer-created components. It is disposed once, when
            // disposing is true, and before the base form releases its own resources.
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
            this.btnApply = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbChangeOrNew = new System.Windows.Forms.RadioButton();
            this.rbAllList = new System.Windows.Forms.RadioButton();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.dtBegin = new System.Windows.Forms.DateTimePicker();
            this.rbPriceChangeList = new System.Windows.Forms.RadioButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnApply.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnApply.Location = new System.Drawing.Point(457, 398);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(149, 38);
            this.btnApply.TabIndex = 57;
            this.btnApply.Text = "Gönder";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbChangeOrNew);
            this.groupBox2.Controls.Add(this.rbAllList);
            this.groupBox2.Controls.Add(this.dtEnd);
            this.groupBox2.Controls.Add(this.dtBegin);
            this.groupBox2.Controls.Add(this.rbPriceChangeList);
            this.groupBox2.Location = new System.Drawing.Point(457, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(147, 163);
            this.groupBox2.TabIndex = 211;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Filitrele ";
            // 
            // rbChangeOrNew
            // 
            this.rbChangeOrNew.AutoSize = true;
            this.rbChangeOrNew.Location = new System.Drawing.Point(7, 42);
            this.rbChangeOrNew.Name = "rbChangeOrNew";
            this.rbChangeOrNew.Size = new System.Drawing.Size(132, 17);
            this.rbChangeOrNew.TabIndex = 5;
            this.rbChangeOrNew.TabStop = true;
            this.rbChangeOrNew.Text = "Değişen ve Eklenenler";
            this.rbChangeOrNew.UseVisualStyleBackColor = true;
            // 
            // rbAllList
            // 
            this.rbAllList.AutoSize = true;
            this.rbAllList.Location = new System.Drawing.Point(7, 19);
            this.rbAllList.Name = "rbAllList";
            this.rbAllList.Size = new System.Drawing.Size(52, 17);
            this.rbAllList.TabIndex = 3;
            this.rbAllList.TabStop = true;
            this.rbAllList.Text = "Tümü";
            this.rbAllList.UseVisualStyleBackColor = true;
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(7, 125);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(129, 20);
            this.dtEnd.TabIndex = 2;
            // 
            // dtBegin
            // 
            this.dtBegin.CustomFormat = "";
            this.dtBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBegin.Location = new System.Drawing.Point(7, 99);
            this.dtBegin.Name = "dtBegin";
            this.dtBegin.Size = new System.Drawing.Size(128, 20);
            this.dtBegin.TabIndex = 1;
            // 
            // rbPriceChangeList
            // 
            this.rbPriceChangeList.AutoSize = true;
            this.rbPriceChangeList.Location = new System.Drawing.Point(7, 65);
            this.rbPriceChangeList.Name = "rbPriceChangeList";
            this.rbPriceChangeList.Size = new System.Drawing.Size(129, 17);
            this.rbPriceChangeList.TabIndex = 0;
            this.rbPriceChangeList.TabStop = true;
            this.rbPriceChangeList.Text = "Değişim Tarihine Göre";
            this.rbPriceChangeList.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(4, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(447, 23);
            this.progressBar1.TabIndex = 212;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelStatus.Location = new System.Drawing.Point(197, 17);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(39, 13);
            this.labelStatus.TabIndex = 213;
            this.labelStatus.Text = "Göster";
            // 
            // listView1
            // 
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(4, 41);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(447, 395);
            this.listView1.TabIndex = 214;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // FormGeniusExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(613, 440);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnApply);
            this.Name = "FormGeniusExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Genius için dosya hazırlama";
            this.Load += new System.EventHandler(this.FormGeniusExport_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// These fields are assigned only in InitializeComponent. FormGeniusExport_Load overrides
        /// their formats, texts and layout at run time.
        /// </summary>
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbChangeOrNew;
        private System.Windows.Forms.RadioButton rbAllList;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.DateTimePicker dtBegin;
        private System.Windows.Forms.RadioButton rbPriceChangeList;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ListView listView1;
    }
}
