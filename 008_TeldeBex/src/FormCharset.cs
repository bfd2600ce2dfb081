/*
 * A WinForms screen that lists records in a left grid and, for the chosen record, fills two text
 * boxes and a detail grid with its assigned property codes. Clicking a left row calls
 * selectRecord, which stores the record reference in selectedCharsetRef and rebuilds the detail
 * list from the Charsetasgn and Charcode tables. In the detail grid, a context menu adds a blank
 * row and starts editing its CODE cell. The cell's button then opens a picker that writes the
 * chosen code into that row. Each database read opens its own short-lived DBEntities context with
 * no tracking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using TeldeBex.Models;

namespace TeldeBex
{
    public class FormCharset : Form
    {
        /// <summary>
        /// Row shape for the left grid, built by setDgvCharset and read back by selectRecord
        /// through DataBoundItem.
        /// </summary>
        class CharsetRow
        {
            public int LOGICALREF { get; set; }
            public string NAME { get; set; }
            public string CODE { get; set; }
        }

        /// <summary>
        /// Screen mode; a row click sets it to view.
        /// </summary>
        enum Prog
        {
            change = 0,
            add = 1,
            view = 2
        }

        Prog prog;
        /// <summary>
        /// Rows bound to the detail grid; selectRecord replaces the whole list on every selection,
        /// so rows added through the context menu are lost when another record is picked.
        /// </summary>
        BindingList<MalzemeOzellik> MalzemeOzellikleriListesi;
        BindingList<CharsetRow> bindingCharsetList;
        /// <summary>
        /// Set by selectRecord; the detail query and btnChange_Click both read it, so it must be
        /// set before either runs.
        /// </summary>
        int selectedCharsetRef;
        /// <summary>
        /// Detail row: CHARCODEREF points at a Charcode row, and CODE and NAME are copied from that
        /// row for display.
        /// </summary>
        class MalzemeOzellik
        {
            public int LOGICALREF { get; set; }
            public int CHARCODEREF { get; set; }
            public string CODE { get; set; }
            public string NAME { get; set; }
            public short LINENR { get; set; }
        }

        private IContainer components;
        private Panel panel1;
        private Button btnClose;
        private Button btnNew;
        private Button btnChange;
        private DataGridView dgvCharset;
        private TextBox tbName;
        private Label label2;
        private TextBox tbCode;
        private Label label1;
        private DataGridView dgvMalzemeOzellikleri;
        private Button btnCancel;
        private Button btnSave;

        public FormCharset()
        {
            InitializeComponent();

            Utility.reSize(this, 10f, 8.25f, "Microsoft Sans Serif", FontStyle.Regular);

            dgvCharset.EnableHeadersVisualStyles = true;
            dgvCharset.BackgroundColor = Color.White;
            dgvCharset.GridColor = Color.LightGray;
            dgvCharset.RowsDefaultCellStyle.BackColor = Color.White;
            dgvCharset.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            Utility.AddTextColumn(dgvCharset, "CODE", "Kodu", DataGridViewAutoSizeColumnMode.Fill,65);
            Utility.AddTextColumn(dgvCharset, "NAME", "Açıklama", DataGridViewAutoSizeColumnMode.Fill,200);
            // With this off, binding shows only the columns added above instead of one column per
            // public property of CharsetRow.
            dgvCharset.AutoGenerateColumns = false;

            dgvCharset.CellClick += (s, e) =>
            {
                // RowIndex is -1 for a header click, which must not trigger a record load.
                if(e.RowIndex >= 0)
                {
                    btnSave.Enabled = false;
                    btnChange.Enabled = true;
                    prog = Prog.view;
                    selectRecord();
                }
               
            };
            ContextMenuStrip newMenu = new ContextMenuStrip();
            ToolStripMenuItem selectItem = new ToolStripMenuItem("Özellik Seç");
            ToolStripMenuItem deleteItem = new ToolStripMenuItem("Sil");
            // Needs a record to have been selected first, since MalzemeOzellikleriListesi is only
            // created in selectRecord.
            selectItem.Click += (s, e) =>
            {
                MalzemeOzellikleriListesi.Add(new MalzemeOzellik() { LOGICALREF = 0, CODE = "", NAME = "" });
                // Puts the new last row's CODE cell into edit mode so the user can press its
                // button at once.
                edp("CODE");
            };
      
            deleteItem.Click += (s, e) =>
            {
            };

            newMenu.Items.Add(selectItem);
            newMenu.Items.Add(deleteItem);
            dgvMalzemeOzellikleri.ContextMenuStrip = newMenu;
            dgvMalzemeOzellikleri.EnableHeadersVisualStyles = true;
            dgvMalzemeOzellikleri.BackgroundColor = Color.White;
            dgvMalzemeOzellikleri.GridColor = Color.LightGray;
            dgvMalzemeOzellikleri.RowsDefaultCellStyle.BackColor = Color.White;
            dgvMalzemeOzellikleri.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            Utility.AddTextColumn(dgvMalzemeOzellikleri, "LOGICALREF", "Logicalref", DataGridViewAutoSizeColumnMode.Fill, 200);
            // Added without AddTextColumn; it exists only so the binding carries CHARCODEREF, and
            // it is hidden below.
            dgvMalzemeOzellikleri.Columns.Add(new DataGridViewTextBoxColumn() { Name = "CHARCODEREF", HeaderText = "CHARCODEREF", DataPropertyName = "CHARCODEREF" });

            // Text-with-button column; pressing the button runs RowUpdate against the grid's
            // current row.
            dgvMalzemeOzellikleri.Columns.Add(new DataGridViewTextButton.DataGridViewElements.DataGridViewTextButtonColumn()
            {
                ValueType = typeof(string),
                DataPropertyName = "CODE",
                Name = "CODE",
                HeaderText = "Özellik Kodu",
                Width = 200,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                ButtonClickHandler = new EventHandler<DataGridViewTextButton.DataGridViewElements.TextButton.TextButtonEventArgs>(
                 (o, e) =>
                 {
                     RowUpdate();
                 })
            });

            // Read-only because NAME is filled from the chosen Charcode row, not typed.
            dgvMalzemeOzellikleri.Columns.Add(new DataGridViewTextBoxColumn()
            {
                ValueType = typeof(string),
                DataPropertyName = "NAME",
                Name = "NAME",
                HeaderText = "Özellik Açıklaması",
                Width = 350,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                ReadOnly = true
            });

            dgvMalzemeOzellikleri.Columns["LOGICALREF"].Visible = false;
            dgvMalzemeOzellikleri.Columns["CHARCODEREF"].Visible = false;
            dgvMalzemeOzellikleri.DataError += (s, e) =>
            {
                // Stops the grid's default error dialog when a bound value cannot be converted or
                // shown.
                e.ThrowException = false;
            };

            dgvMalzemeOzellikleri.CellValidated += (s, e) =>
            {
            };
            dgvMalzemeOzellikleri.AutoGenerateColumns = false;
            btnClose.Click += (s, e) =>
            {
                Close();
            };


        }

        /// <summary>
        /// Lets the user pick a Charcode for the current detail row, copying its reference, CODE
        /// and NAME into the row unless another row already holds it.
        /// </summary>
        void RowUpdate()
        {
            MalzemeOzellik selectedRow = dgvMalzemeOzellikleri.CurrentRow.DataBoundItem as MalzemeOzellik;



            List<PostData> Data = new List<PostData>();
            using (DBEntities entity = new DBEntities())
            {
                // Every Charcode row becomes a picker entry; Id carries LOGICALREF and Name shows
                // CODE.
                entity.Charcode.AsNoTracking().ToList().ForEach(f =>
             {

                 Data.Add(new PostData()
                 {
                     Id = f.LOGICALREF,
                     Name = f.CODE,
                     Tag = null,
                     Trcode = 0
                 }); ;
             });

            }
            using (FormMultiGridSelect NewFrm = new FormMultiGridSelect(Data, "Malzeme özelliği seçiniz"))
            {
                if (NewFrm.ShowDialog(this) == DialogResult.OK)
                {
                    int selectedCharvalRef = NewFrm.Result.Value;
                    // Duplicate check over the whole list, including the current row, so
                    // re-picking the code the row already holds changes nothing.
                    if(MalzemeOzellikleriListesi.Any(x => x.CHARCODEREF == selectedCharvalRef))
                    {
                       
                    }
                    else
                    {
                        selectedRow.CHARCODEREF = selectedCharvalRef;
                        // getCharcode returns null if the row is missing or the query fails, and
                        // the next lines read from it without a check.
                        var row = getCharcode(selectedCharvalRef);
                        selectedRow.CODE = row.CODE;
                        selectedRow.NAME = row.NAME;
                        // The edit is committed and the current cell cleared before rebinding, so
                        // the open editor does not write its old text back over the new values.
                        if (dgvMalzemeOzellikleri.IsCurrentCellInEditMode)
                        {
                            dgvMalzemeOzellikleri.EndEdit();
                        }
                        dgvMalzemeOzellikleri.CurrentCell = null;
                        // MalzemeOzellik raises no change notifications, so the grid shows the new
                        // property values only after it rereads its bindings.
                        dgvMalzemeOzellikleri.ResetBindings();
                    }


                }
            }

        }


        void selectRecord()
        {
            // Uses the grid's current row, so the left grid must hold at least one row;
            // FormCharset_Shown checks this before calling.
            CharsetRow currentRow = dgvCharset.CurrentRow.DataBoundItem as CharsetRow;
            selectedCharsetRef = currentRow.LOGICALREF;
            tbCode.Text = currentRow.CODE;
            tbName.Text = currentRow.NAME;
            MalzemeOzellikleriListesi = new BindingList<MalzemeOzellik>(MalzemeOzellikleri());
            dgvMalzemeOzellikleri.DataSource = MalzemeOzellikleriListesi;
        }

        /// <summary>
        /// Builds the detail rows for selectedCharsetRef, ordered by LINENR.
        /// </summary>
        List<MalzemeOzellik> MalzemeOzellikleri()
        {
            List<MalzemeOzellik> listes = new List<MalzemeOzellik>();
            int selectedRef = (dgvCharset.CurrentRow.DataBoundItem as CharsetRow).LOGICALREF;
            using (DBEntities entity = new DBEntities())
            {
                // Each assignment row then gets two getCharcode calls, one for CODE and one for
                // NAME, each opening its own context; three assignments mean six extra queries.
                entity.Charsetasgn
                    .AsNoTracking().Where(x => x.CHARSETREF == selectedCharsetRef).OrderBy(o => o.LINENR).Select(s => new MalzemeOzellik { LOGICALREF = s.LOGICALREF, CHARCODEREF = s.CHARCODEREF }).ToList().ForEach(x =>
                {
                    listes.Add(new MalzemeOzellik { LOGICALREF = x.LOGICALREF, CHARCODEREF = x.CHARCODEREF, CODE = getCharcode(x.CHARCODEREF).CODE, NAME = getCharcode(x.CHARCODEREF).NAME });
                });
            }

            return listes;
        }

        /// <summary>
        /// Returns the Charcode with the given LOGICALREF, or null when none matches or any
        /// exception occurs.
        /// </summary>
        Charcode getCharcode(int logicalref)
        {
            try
            {
                using (DBEntities entity = new DBEntities())
                {
                    return entity.Charcode.AsNoTracking().Where(x => x.LOGICALREF.Equals(logicalref)).FirstOrDefault();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all Charset rows, or null on any exception.
        /// </summary>
        List<Charset> getCharsetRows()
        {
            try
            {
                using (DBEntities entity = new DBEntities())
                {
                return entity.Charset.AsNoTracking().ToList();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all Charcode rows, or null on any exception.
        /// </summary>
        List<Charcode> getCharcodetRows()
        {
            try
            {
                using (DBEntities entity = new DBEntities())
                {
                    return entity.Charcode.AsNoTracking().ToList();
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Wraps the rows from getCharcodetRows in a BindingList of CharsetRow and makes the left
        /// grid read-only with whole-row selection.
        /// </summary>
        void setDgvCharset()
        {
            List<CharsetRow> CharsetRowList = new List<CharsetRow>();
            getCharcodetRows().Select(x => new { x.LOGICALREF, x.NAME, x.CODE }).ToList().ForEach(x =>
             {
                 CharsetRowList.Add(new CharsetRow() { LOGICALREF = x.LOGICALREF, NAME = x.NAME, CODE = x.CODE });
             });

            bindingCharsetList = new BindingList<CharsetRow>(CharsetRowList);
            dgvCharset.DataSource = bindingCharsetList;
            dgvCharset.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCharset.ReadOnly = true;
            dgvCharset.AllowUserToAddRows = false;
        }
        /// <summary>
        /// Makes a cell in the last detail row current, selects the row, scrolls it into view and
        /// starts editing with its text selected. With no column name it uses the row's first cell;
        /// with no rows it does nothing.
        /// </summary>
        void edp(string columnName = null)
        {
            int index = dgvMalzemeOzellikleri.Rows.Count - 1;
            if (index < 0) return;
            dgvMalzemeOzellikleri.ClearSelection();

            var cell = columnName == null ? dgvMalzemeOzellikleri.Rows[index].Cells[0] : dgvMalzemeOzellikleri.Rows[index].Cells[columnName];
            dgvMalzemeOzellikleri.CurrentCell = cell;
            dgvMalzemeOzellikleri.Rows[index].Selected = true;
            dgvMalzemeOzellikleri.FirstDisplayedScrollingRowIndex = index;
            dgvMalzemeOzellikleri.BeginEdit(true);

        }
        private void FormCharset_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the left grid and disables save and cancel. If any rows exist, it loads the
        /// details of the grid's initial current row.
        /// </summary>
        private void FormCharset_Shown(object sender, EventArgs e)
        {
            setDgvCharset();
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            if (dgvCharset.Rows.Count > 0)
            {
                selectRecord();
            }
        }

        /// <summary>
        /// Opens FormMaterialProperties modally for the selected record reference.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            FormMaterialProperties formMalzemeOzellik = new FormMaterialProperties(selectedCharsetRef);
            formMalzemeOzellik.ShowDialog();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Opens FormMaterialProperties modally with 0 in place of a selected reference.
            FormMaterialProperties formMalzemeOzellik = new FormMaterialProperties(0);
            formMalzemeOzellik.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. The code box takes at most 21 characters and the name
        /// box at most 51. The form's Load and Shown events are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            btnClose = new Button();
            btnNew = new Button();
            btnChange = new Button();
            dgvCharset = new DataGridView();
            tbName = new TextBox();
            label2 = new Label();
            tbCode = new TextBox();
            label1 = new Label();
            dgvMalzemeOzellikleri = new DataGridView();
            btnCancel = new Button();
            btnSave = new Button();
            panel1.SuspendLayout();
            ((ISupportInitialize)dgvCharset).BeginInit();
            ((ISupportInitialize)dgvMalzemeOzellikleri).BeginInit();
            SuspendLayout();

            panel1.Controls.Add(btnClose);
            panel1.Controls.Add(btnNew);
            panel1.Controls.Add(btnChange);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 415);
            panel1.Name = "panel1";
            panel1.Size = new Size(419, 48);
            panel1.TabIndex = 347;

            btnClose.BackColor = Color.FromArgb(128, 128, 255);
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.ForeColor = SystemColors.ButtonHighlight;
            btnClose.Location = new Point(341, 10);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 31);
            btnClose.TabIndex = 339;
            btnClose.Text = "Kapat";
            btnClose.UseVisualStyleBackColor = false;

            btnNew.BackColor = SystemColors.ButtonHighlight;
            btnNew.ForeColor = SystemColors.ActiveCaptionText;
            btnNew.Location = new Point(12, 10);
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(75, 31);
            btnNew.TabIndex = 336;
            btnNew.Text = "Yeni";
            btnNew.UseVisualStyleBackColor = false;
            btnNew.Click += new EventHandler(btnNew_Click);

            btnChange.BackColor = SystemColors.ButtonHighlight;
            btnChange.ForeColor = SystemColors.ActiveCaptionText;
            btnChange.Location = new Point(96, 10);
            btnChange.Name = "btnChange";
            btnChange.Size = new Size(75, 31);
            btnChange.TabIndex = 337;
            btnChange.Text = "Değiştir";
            btnChange.UseVisualStyleBackColor = false;
            btnChange.Click += new EventHandler(btnChange_Click);

            dgvCharset.AllowUserToAddRows = false;
            dgvCharset.AllowUserToDeleteRows = false;
            dgvCharset.BackgroundColor = SystemColors.ButtonFace;
            dgvCharset.BorderStyle = BorderStyle.Fixed3D;
            dgvCharset.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCharset.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvCharset.Location = new Point(12, 4);
            dgvCharset.MultiSelect = false;
            dgvCharset.Name = "dgvCharset";
            dgvCharset.RowHeadersVisible = false;
            dgvCharset.Size = new Size(397, 405);
            dgvCharset.TabIndex = 348;

            tbName.Location = new Point(550, 44);
            tbName.MaxLength = 51;
            tbName.Name = "tbName";
            tbName.Size = new Size(421, 20);
            tbName.TabIndex = 353;

            label2.AutoSize = true;
            label2.Location = new Point(419, 47);
            label2.Name = "label2";
            label2.Size = new Size(50, 13);
            label2.TabIndex = 355;
            label2.Text = "Açıklama";

            tbCode.Location = new Point(549, 18);
            tbCode.MaxLength = 21;
            tbCode.Name = "tbCode";
            tbCode.Size = new Size(200, 20);
            tbCode.TabIndex = 352;

            label1.AutoSize = true;
            label1.Location = new Point(418, 21);
            label1.Name = "label1";
            label1.Size = new Size(32, 13);
            label1.TabIndex = 354;
            label1.Text = "Kodu";

            dgvMalzemeOzellikleri.AllowUserToAddRows = false;
            dgvMalzemeOzellikleri.AllowUserToDeleteRows = false;
            dgvMalzemeOzellikleri.BackgroundColor = SystemColors.ButtonFace;
            dgvMalzemeOzellikleri.BorderStyle = BorderStyle.Fixed3D;
            dgvMalzemeOzellikleri.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMalzemeOzellikleri.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvMalzemeOzellikleri.Location = new Point(422, 81);
            dgvMalzemeOzellikleri.MultiSelect = false;
            dgvMalzemeOzellikleri.Name = "dgvMalzemeOzellikleri";
            dgvMalzemeOzellikleri.RowHeadersVisible = false;
            dgvMalzemeOzellikleri.Size = new Size(576, 291);
            dgvMalzemeOzellikleri.TabIndex = 349;

            btnCancel.BackColor = SystemColors.ButtonHighlight;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.ForeColor = SystemColors.ActiveCaptionText;
            btnCancel.Location = new Point(923, 378);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 31);
            btnCancel.TabIndex = 351;
            btnCancel.Text = "Vazgeç";
            btnCancel.UseVisualStyleBackColor = false;

            btnSave.BackColor = SystemColors.ButtonHighlight;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.ForeColor = SystemColors.ActiveCaptionText;
            btnSave.Location = new Point(842, 378);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 31);
            btnSave.TabIndex = 350;
            btnSave.Text = "Kaydet";
            btnSave.UseVisualStyleBackColor = false;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(419, 463);
            Controls.Add(tbName);
            Controls.Add(label2);
            Controls.Add(tbCode);
            Controls.Add(label1);
            Controls.Add(dgvMalzemeOzellikleri);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(dgvCharset);
            Controls.Add(panel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormCharset";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Malzeme Set/Özellik";
            Load += new EventHandler(FormCharset_Load);
            Shown += new EventHandler(FormCharset_Shown);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)dgvCharset).EndInit();
            ((ISupportInitialize)dgvMalzemeOzellikleri).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
