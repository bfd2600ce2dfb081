namespace TeldeBex
{
    partial class FormRestaurantMenu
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
            this.flpSalons = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlItems = new System.Windows.Forms.Panel();
            this.pnlFunctions = new System.Windows.Forms.Panel();
            this.btnDeskInfo = new System.Windows.Forms.Button();
            this.btnRezervation = new System.Windows.Forms.Button();
            this.btnDeskOpen = new System.Windows.Forms.Button();
            this.btnDeskMerge = new System.Windows.Forms.Button();
            this.btnLockOpen = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnForReferance = new System.Windows.Forms.Button();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlFunctions.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpSalons
            // 
            this.flpSalons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(115)))), ((int)(((byte)(164)))));
            this.flpSalons.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSalons.Location = new System.Drawing.Point(0, 0);
            this.flpSalons.Name = "flpSalons";
            this.flpSalons.Size = new System.Drawing.Size(1064, 60);
            this.flpSalons.TabIndex = 0;
            // 
            // pnlItems
            // 
            this.pnlItems.AutoScroll = true;
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(0, 60);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(904, 481);
            this.pnlItems.TabIndex = 1;
            // 
            // pnlFunctions
            // 
            this.pnlFunctions.Controls.Add(this.btnDeskInfo);
            this.pnlFunctions.Controls.Add(this.btnRezervation);
            this.pnlFunctions.Controls.Add(this.btnDeskOpen);
            this.pnlFunctions.Controls.Add(this.btnDeskMerge);
            this.pnlFunctions.Controls.Add(this.btnLockOpen);
            this.pnlFunctions.Controls.Add(this.btnRefresh);
            this.pnlFunctions.Controls.Add(this.btnClose);
            this.pnlFunctions.Controls.Add(this.tbMessage);
            this.pnlFunctions.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFunctions.Location = new System.Drawing.Point(904, 60);
            this.pnlFunctions.Name = "pnlFunctions";
            this.pnlFunctions.Size = new System.Drawing.Size(160, 481);
            this.pnlFunctions.TabIndex = 2;
            // 
            // btnDeskInfo
            // 
            this.btnDeskInfo.BackColor = System.Drawing.Color.White;
            this.btnDeskInfo.Location = new System.Drawing.Point(8, 8);
            this.btnDeskInfo.Name = "btnDeskInfo";
            this.btnDeskInfo.Size = new System.Drawing.Size(144, 50);
            this.btnDeskInfo.TabIndex = 0;
            this.btnDeskInfo.Text = "Masa Bilgisi";
            this.btnDeskInfo.UseVisualStyleBackColor = false;
            this.btnDeskInfo.Click += new System.EventHandler(this.fnButton_Click);
            // 
            // btnRezervation
            // 
            this.btnRezervation.BackColor = System.Drawing.Color.White;
            this.btnRezervation.Location = new System.Drawing.Point(8, 66);
            this.btnRezervation.Name = "btnRezervation";
            this.btnRezervation.Size = new System.Drawing.Size(144, 50);
            this.btnRezervation.TabIndex = 1;
            this.btnRezervation.Text = "Rezervasyon";
            this.btnRezervation.UseVisualStyleBackColor = false;
            this.btnRezervation.Click += new System.EventHandler(this.fnButton_Click);
            // 
            // btnDeskOpen
            // 
            this.btnDeskOpen.BackColor = System.Drawing.Color.White;
            this.btnDeskOpen.Location = new System.Drawing.Point(8, 124);
            this.btnDeskOpen.Name = "btnDeskOpen";
            this.btnDeskOpen.Size = new System.Drawing.Size(144, 50);
            this.btnDeskOpen.TabIndex = 2;
            this.btnDeskOpen.Text = "Hesabı Geri Aç";
            this.btnDeskOpen.UseVisualStyleBackColor = false;
            this.btnDeskOpen.Click += new System.EventHandler(this.fnButton_Click);
            // 
            // btnDeskMerge
            // 
            this.btnDeskMerge.BackColor = System.Drawing.Color.White;
            this.btnDeskMerge.Location = new System.Drawing.Point(8, 182);
            this.btnDeskMerge.Name = "btnDeskMerge";
            this.btnDeskMerge.Size = new System.Drawing.Size(144, 50);
            this.btnDeskMerge.TabIndex = 3;
            this.btnDeskMerge.Text = "Masa Birleştir";
            this.btnDeskMerge.UseVisualStyleBackColor = false;
            this.btnDeskMerge.Click += new System.EventHandler(this.fnButton_Click);
            // 
            // btnLockOpen
            // 
            this.btnLockOpen.BackColor = System.Drawing.Color.White;
            this.btnLockOpen.Location = new System.Drawing.Point(8, 240);
            this.btnLockOpen.Name = "btnLockOpen";
            this.btnLockOpen.Size = new System.Drawing.Size(144, 50);
            this.btnLockOpen.TabIndex = 4;
            this.btnLockOpen.Text = "Kilit Aç";
            this.btnLockOpen.UseVisualStyleBackColor = false;
            this.btnLockOpen.Click += new System.EventHandler(this.fnButton_Click);
            // 
            // tbMessage
            // 
            this.tbMessage.Location = new System.Drawing.Point(8, 298);
            this.tbMessage.Multiline = true;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.ReadOnly = true;
            this.tbMessage.Size = new System.Drawing.Size(144, 60);
            this.tbMessage.TabIndex = 5;
            this.tbMessage.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 363);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(144, 50);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Yenile";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(8, 421);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(144, 50);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "KAPAT";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnForReferance
            // 
            this.btnForReferance.Location = new System.Drawing.Point(0, 0);
            this.btnForReferance.Name = "btnForReferance";
            this.btnForReferance.Size = new System.Drawing.Size(112, 80);
            this.btnForReferance.TabIndex = 8;
            this.btnForReferance.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FormRestaurantMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1064, 541);
            this.Controls.Add(this.pnlItems);
            this.Controls.Add(this.pnlFunctions);
            this.Controls.Add(this.flpSalons);
            this.Controls.Add(this.btnForReferance);
            this.MinimizeBox = false;
            this.Name = "FormRestaurantMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Masalar";
            this.Load += new System.EventHandler(this.FormRestaurantMenu_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRestaurantMenu_FormClosing);
            this.pnlFunctions.ResumeLayout(false);
            this.pnlFunctions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpSalons;
        private System.Windows.Forms.Panel pnlItems;
        private System.Windows.Forms.Panel pnlFunctions;
        private System.Windows.Forms.Button btnDeskInfo;
        private System.Windows.Forms.Button btnRezervation;
        private System.Windows.Forms.Button btnDeskOpen;
        private System.Windows.Forms.Button btnDeskMerge;
        private System.Windows.Forms.Button btnLockOpen;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnForReferance;
        private System.Windows.Forms.TextBox tbMessage;
        private System.Windows.Forms.Timer timer1;
    }
}
