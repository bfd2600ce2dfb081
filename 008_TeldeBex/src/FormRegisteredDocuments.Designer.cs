namespace TeldeBex
{
    partial class FormRegisteredDocuments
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cbWhousTyp = new System.Windows.Forms.ComboBox();
            this.lblWhousTyp = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ambarDurumunuDeğişitrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sevkEdildiyapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.cbWhousTyp);
            this.panel1.Controls.Add(this.lblWhousTyp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 44);
            this.panel1.TabIndex = 0;
            // 
            // lblWhousTyp
            // 
            this.lblWhousTyp.AutoSize = true;
            this.lblWhousTyp.Location = new System.Drawing.Point(12, 15);
            this.lblWhousTyp.Name = "lblWhousTyp";
            this.lblWhousTyp.Size = new System.Drawing.Size(85, 13);
            this.lblWhousTyp.TabIndex = 0;
            this.lblWhousTyp.Text = "Listeleme Şekli";
            // 
            // cbWhousTyp
            // 
            this.cbWhousTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWhousTyp.FormattingEnabled = true;
            this.cbWhousTyp.Items.AddRange(new object[] {
            "Malzeme Giriş",
            "Malzeme Çıkış"});
            this.cbWhousTyp.Location = new System.Drawing.Point(110, 11);
            this.cbWhousTyp.Name = "cbWhousTyp";
            this.cbWhousTyp.Size = new System.Drawing.Size(180, 21);
            this.cbWhousTyp.TabIndex = 1;
            this.cbWhousTyp.SelectedIndexChanged += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(310, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 25);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Yenile";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 44);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(984, 417);
            this.dataGridView1.TabIndex = 3;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ambarDurumunuDeğişitrToolStripMenuItem,
            this.sevkEdildiyapToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(200, 48);
            // 
            // ambarDurumunuDeğişitrToolStripMenuItem
            // 
            this.ambarDurumunuDeğişitrToolStripMenuItem.Name = "ambarDurumunuDeğişitrToolStripMenuItem";
            this.ambarDurumunuDeğişitrToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.ambarDurumunuDeğişitrToolStripMenuItem.Text = "Ambar Durumunu Değiştir";
            this.ambarDurumunuDeğişitrToolStripMenuItem.Click += new System.EventHandler(this.ambarDurumunuDeğişitrToolStripMenuItem_Click);
            // 
            // sevkEdildiyapToolStripMenuItem
            // 
            this.sevkEdildiyapToolStripMenuItem.Name = "sevkEdildiyapToolStripMenuItem";
            this.sevkEdildiyapToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.sevkEdildiyapToolStripMenuItem.Text = "Sevk Edildi Yap";
            this.sevkEdildiyapToolStripMenuItem.Click += new System.EventHandler(this.sevkEdildiyapToolStripMenuItem_Click);
            // 
            // FormRegisteredDocuments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 461);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "FormRegisteredDocuments";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kayıtlı Belgeler";
            this.Load += new System.EventHandler(this.FormRegisteredDocuments_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox cbWhousTyp;
        private System.Windows.Forms.Label lblWhousTyp;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ambarDurumunuDeğişitrToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sevkEdildiyapToolStripMenuItem;
    }
}
