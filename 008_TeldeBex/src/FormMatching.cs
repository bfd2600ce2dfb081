/*
 * Shows a grid of web-side codes for one web firm, lets the user pick the matching Logo-side code
 * for each row, and writes the pairs to the WelvanixMatching table. The constructor builds the
 * columns and wires the grid handlers. FormMatching_Shown copies the incoming list into a
 * BindingList of new MatchingDto objects and binds it. The "..." button column opens a picker
 * chosen by the row's Typ, and Save updates or inserts one record per row. A Malzeme or Hizmet row
 * is paired with the Birim row below it, whose unit choices come from the code picked on the row
 * above.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using TeldeBex.Models;
using System.Data.Entity;
using System.Reflection;

namespace TeldeBex
{
    public partial class FormMatching : BaseForm
    {
        /// <summary>
        /// Input rows from the constructor, read only in FormMatching_Shown, where each is copied
        /// into a new MatchingDto, so grid edits land on the copies, not on these objects.
        /// </summary>
        private List<MatchingDto> list;
        /// <summary>
        /// Written as PARTYCODE on each saved record and used with WebCode as the key for finding
        /// an existing record.
        /// </summary>
        private string webFirmCode = "";
        public FormMatching(List<MatchingDto> list, string webFirmCode) {
            {
                this.list = list;
                this.webFirmCode = webFirmCode;
                this.InitializeComponent();

                dataGridView1.EnableHeadersVisualStyles = false;
                dataGridView1.BackgroundColor = Color.White;
                dataGridView1.GridColor = Color.LightGray;
                dataGridView1.RowsDefaultCellStyle.BackColor = Color.White;
                dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

                // Local helper that adds a text column whose Name equals its DataPropertyName, so
                // cells can be looked up by the bound property name; a null width keeps the
                // default width.
                Action<DataGridView, string, string, DataGridViewAutoSizeColumnMode, int?> AddColumn =
                (grid, name, header, colmode, width) => {
                    var col = new DataGridViewTextBoxColumn() {
                        Name = name,
                        HeaderText = header,
                        DataPropertyName = name,
                        AutoSizeMode = colmode
                    };
                    if (width.HasValue) col.Width = width.Value;
                    grid.Columns.Add(col);
                };


                // Columns are built by hand, so only these appear once the BindingList is bound in
                // FormMatching_Shown; WebFirmCode and WathType get no column.
                dataGridView1.AutoGenerateColumns = false;
                AddColumn(dataGridView1, "LogoCode", "Logo Kodu", DataGridViewAutoSizeColumnMode.Fill, 200);
                AddColumn(dataGridView1, "WebCode", "Web Kodu", DataGridViewAutoSizeColumnMode.Fill, 200);
                AddColumn(dataGridView1, "Typ", "Typ", DataGridViewAutoSizeColumnMode.AllCells, null);
                AddColumn(dataGridView1, "Matching", "Matching", DataGridViewAutoSizeColumnMode.Fill, 100);

                // Visible editor for Typ, bound to the same property as the hidden Typ text
                // column; its items pair every Matching value with its GetDescription text. It has
                // no Name, so code reads the row type through the hidden "Typ" column instead.
                var cb = new DataGridViewComboBoxColumn {
                    HeaderText = "Eşleşme Türü",
                    DataPropertyName = "Typ",
                    DataSource = Enum.GetValues(typeof(Models.Matching))
                                     .Cast<Models.Matching>()
                                     .Select(x => new dd<Models.Matching, string>(x, GetDescription(x)))
                             .ToList(),
                    DisplayMember = "Description",
                    ValueMember = "Value",
                    FlatStyle = FlatStyle.Flat,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells
                };
                dataGridView1.Columns.Add(cb);
                AddColumn(dataGridView1, "Process", "Durumu", DataGridViewAutoSizeColumnMode.AllCells, null);

                // Typ and Matching stay bound but hidden; the handlers and eev still read the row
                // type from the Typ column.
                dataGridView1.Columns["Typ"].Visible = false;
                dataGridView1.Columns["Matching"].Visible = false;


                // Button column handled by eev; every cell shows the same "..." text.
                var btn = new DataGridViewButtonColumn();

                btn.Name = "SelectItem";
                btn.HeaderText = "";
                btn.Text = "...";
                btn.UseColumnTextForButtonValue = true;
                btn.Width = 10;
                btn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridView1.Columns.Add(btn);



                dataGridView1.AutoGenerateColumns = false;
                // Commits a combo selection as soon as it changes, so CellValueChanged fires at
                // once instead of when the cell loses focus. The same handler is attached again
                // further down, so a dirty cell is committed by both.
                dataGridView1.CurrentCellDirtyStateChanged += (s, e) => {
                    if (dataGridView1.IsCurrentCellDirty) dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                };

                dataGridView1.CellClick += eev;

                // Recolors each row from its Process text before painting. An unmatched row gets
                // red text and keeps its current back color; any other row gets white or Gainsboro
                // by even or odd index, with black text. Because eev sets Process to "Eşleşti"
                // after a pick, the row turns black on its next repaint.
                dataGridView1.RowPrePaint += (sender, e) => {
                    var row = dataGridView1.Rows[e.RowIndex];
                    if (row.Cells["Process"].Value?.ToString() == "Eşleşmedi") {
                        row.DefaultCellStyle.ForeColor = Color.Red;
                        return;
                    }
                    // Çift satır renklendir
                    if (e.RowIndex % 2 == 0) {
                        row.DefaultCellStyle.BackColor = Color.White;
                    } else {
                        row.DefaultCellStyle.BackColor = Color.Gainsboro;
                    }
                    // Yazı rengi her zaman siyah
                    row.DefaultCellStyle.ForeColor = Color.Black;
                };

                dataGridView1.CellFormatting += (sender, e) => {
                };


                // Set only around the programmatic switch of the next row to Birim, so the second
                // CellValueChanged handler accepts that change instead of reverting it.
                bool settingNextRow = false;
                // Runs first for every committed cell change and copies the row's LogoCode and
                // WebCode cells into the bound item. When a row's Typ becomes Malzeme or Hizmet,
                // the row below becomes its Birim row, and both LogoCode cells are cleared because
                // a unit picked for the old code no longer applies.
                dataGridView1.CellValueChanged += (sender, e) => {
                    var row = dataGridView1.Rows[e.RowIndex];
                    var item = row.DataBoundItem as MatchingDto;
                    if (item != null) {
                        item.LogoCode = row.Cells["LogoCode"].Value?.ToString();
                        item.WebCode = row.Cells["WebCode"].Value?.ToString();
                    }

                    // Matches both the hidden Typ column and the combo, since both bind to Typ.
                    if (dataGridView1.Columns[e.ColumnIndex].DataPropertyName == "Typ") {
                        var newValue  = (Matching)row.Cells[e.ColumnIndex].Value;
                        if (newValue == Matching.Malzeme || newValue == Matching.Hizmet) {
                            var index = e.RowIndex + 1;
                            // On the last row there is no row below, so nothing else changes.
                            if (index < dataGridView1.Rows.Count) {
                                var row2 = dataGridView1.Rows[index];

                                // Setting this cell raises CellValueChanged again for row2 while
                                // the flag is up, so the nested call of the second handler stores
                                // Birim in row2's item without reverting it. The finally clears
                                // the flag even if a handler throws.
                                settingNextRow = true;
                                try {
                                    row2.Cells["Typ"].Value = Matching.Birim;
                                } finally {
                                    settingNextRow = false;
                                }
                                // These writes raise CellValueChanged on LogoCode cells; the
                                // handlers only copy those values into the items.
                                row2.Cells["LogoCode"].Value = "";
                                row.Cells["LogoCode"].Value = "";

                            }
                        }
                    }

                };





                // Typ of the row whose Typ edit began most recently, shared by CellBeginEdit and
                // the second CellValueChanged handler; it is Malzeme until the first edit records
                // a value.
                Models.Matching oldValueGlobal = Matching.Malzeme;
                // A Typ edit can start only when the row is currently Malzeme or Hizmet; every
                // other Matching value is locked. A null Typ returns before anything is recorded,
                // so oldValueGlobal keeps its previous value.
                dataGridView1.CellBeginEdit += (s, e) => {

                    if (dataGridView1.Columns[e.ColumnIndex].DataPropertyName == "Typ") {
                        var oldValue = dataGridView1.Rows[e.RowIndex].Cells["Typ"].Value;
                        if (oldValue == null) return;

                        var old = (Matching)oldValue;
                        oldValueGlobal = old;
                        switch (old) {
                            case Matching.Malzeme:
                            case Matching.Hizmet:
                                break;
                            default:
                                e.Cancel = true;
                                break;
                        }
                    }
                };


                dataGridView1.CurrentCellDirtyStateChanged += (s, e) => {
                    if (dataGridView1.IsCurrentCellDirty)
                        dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                };

                // Keeps a Typ change only if it swaps Malzeme and Hizmet, equals oldValueGlobal,
                // or happens while settingNextRow is set. For example, a Malzeme row set to Cari
                // is written back to Malzeme. That write fires this handler again, where the new
                // value equals the old one, so it is accepted and the item keeps Malzeme.
                dataGridView1.CellValueChanged += (s, e) => {
                    if (e.RowIndex < 0) return;

                    if (dataGridView1.Columns[e.ColumnIndex].DataPropertyName == "Typ") {

                        var row = dataGridView1.Rows[e.RowIndex];
                        var newValue = (Matching)row.Cells[e.ColumnIndex].Value;

                        if (!settingNextRow && !(oldValueGlobal == Matching.Malzeme && newValue == Matching.Hizmet || oldValueGlobal == Matching.Hizmet && newValue == Matching.Malzeme || oldValueGlobal == newValue)) {
                            row.Cells[e.ColumnIndex].Value = oldValueGlobal;
                            return;

                        }


                        // Only accepted values reach the bound item.
                        var item = row.DataBoundItem as MatchingDto;
                        if (item != null) {
                            item.Typ = newValue;
                        }

                    }
                };







            }

            Utility.reSize(this, 10f, 9.5f, "Tahoma", FontStyle.Regular);
        }

        /// <summary>
        /// Shows the current row's Typ name as the form title and colors that row red for Hizmet
        /// and black otherwise; it returns quietly when there is no current row or no Typ.
        /// </summary>
        private void Combo_SelectedIndexChanged(object sender, EventArgs e) {
            var row = dataGridView1.CurrentRow;
            if (row == null) return;

            var typValue = row.Cells["Typ"].Value;
            if (typValue == null) return;

            var typ = (Models.Matching)typValue;
            this.Text = typ.ToString();

            if (typ == Models.Matching.Hizmet) {
                row.DefaultCellStyle.ForeColor = Color.Red;
            } else {
                row.DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Writes each bound row to WelvanixMatching with its own context, keyed on webFirmCode
        /// plus WebCode. An existing record gets the new Logo code and Typ, and a missing one is
        /// inserted. The first row missing LogoCode or WebCode stops the loop with a warning and
        /// keeps the form open, but rows before it are already saved. Only a full pass sets
        /// DialogResult to OK and closes the form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            string message = "";
            // The data source is the BindingList set in FormMatching_Shown, so this cast needs
            // that handler to have run.
            var items = ((BindingList<MatchingDto>)bindingSource.DataSource).ToList();


            foreach (MatchingDto item in items) {
                using (var _context = new DBEntities()) {
                    if (string.IsNullOrEmpty(item.LogoCode) || string.IsNullOrEmpty(item.WebCode))
                    {
                        message = "Eşleştirilme yapılmamış satırlar var";
                        break;
                    }

                    // Read without tracking, so the found entity is attached below by marking it
                    // Modified, which has Entity Framework write all of its columns.
                    var control = _context.WelvanixMatching.AsNoTracking().Where(x => x.PARTYCODE == webFirmCode && x.COMMONCODE == item.WebCode).FirstOrDefault();
                    
                    if (control != null)
                    {
                        control.CODEINTHELOGO = item.LogoCode;
                        // Typ is stored as its numeric enum value in a short column.
                        control.TYP = (short)item.Typ;
                        _context.Entry(control).State = System.Data.Entity.EntityState.Modified;
                        _context.SaveChanges();

                        continue;

                    }

                    // On the insert path, the new record is committed in an explicit transaction
                    // around the single SaveChanges.
                    using (var tx = _context.Database.BeginTransaction())
                    {
                        _context.WelvanixMatching.Add(new WelvanixMatching {
                            PARTYCODE = webFirmCode,
                            CODEINTHELOGO = item.LogoCode,
                            COMMONCODE = item.WebCode,
                            TYP = (short)item.Typ
                        });
                        _context.SaveChanges();
                        tx.Commit();
                    }
                }



            }
            // message is set only by the empty-code check.
            if (!string.IsNullOrEmpty(message)) {
                MessageBox.Show(message, "Dikkat");
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Row model bound to the grid. Process holds the "Eşleşti" or "Eşleşmedi" text that drives
        /// row coloring, first derived from the incoming Matching flag.
        /// </summary>
        public class MatchingDto {
            public string WebFirmCode { get; set; }
            public string LogoCode { get; set; }    
            public string WebCode { get; set; }
            public bool Matching { get; set; }
            public Models.Matching Typ { get; set; }
            public string Process {get; set;}
            public string WathType { get; set; }

        }

        /// <summary>
        /// Reads the DescriptionAttribute on the enum member named by value and falls back to the
        /// member name when there is none; feeds the combo items and WathType.
        /// </summary>
        private string GetDescription(Enum value) {
            var field = value.GetType().GetField(value.ToString());
            var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute?.Description ?? value.ToString();
        }

        /// <summary>
        /// Binds the grid once the form is shown, after the constructor has wired the handlers.
        /// Each input row is copied, with Process derived from its Matching flag and WathType from
        /// its Typ description; WebFirmCode is not copied.
        /// </summary>
        private void FormMatching_Shown(object sender, EventArgs e) {
            bindingSource.DataSource = new BindingList<MatchingDto>(
                list.Select(x => new MatchingDto {
                    LogoCode = x.LogoCode,
                    WebCode = x.WebCode,
                    Matching = x.Matching,
                    Typ = x.Typ,
                    Process = x.Matching ? "Eşleşti" : "Eşleşmedi",
                    WathType = GetDescription(x.Typ)
                }).ToList()
            );
            dataGridView1.DataSource = bindingSource;



        }

        /// <summary>
        /// Sits between the BindingList and the grid; btnSave_Click reads its DataSource back as
        /// that BindingList.
        /// </summary>
        private BindingSource bindingSource = new BindingSource();
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();

        }

        /// <summary>
        /// Handles "..." clicks by choosing a dialog from the row's Typ, writing the picked code
        /// into LogoCode and setting Process to "Eşleşti". Those cell writes pass through the first
        /// CellValueChanged handler, which copies LogoCode into the bound item. Clicks on the
        /// header (row -1) and on other columns are ignored.
        /// </summary>
        private void eev(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0) return;

            if (dataGridView1.Columns[e.ColumnIndex].Name == "SelectItem") {

                if ((Matching)dataGridView1.Rows[e.RowIndex].Cells["typ"].Value == Matching.Malzeme) {
                    // The Birim row below takes its units from this row's code, so a new material
                    // makes its unit stale. Its code is cleared before the dialog opens, even if
                    // the dialog is then cancelled.
                    dataGridView1.Rows[e.RowIndex + 1].Cells["LogoCode"].Value = string.Empty;

                    using (var frm = new FormMaterials(false, -1, null, true)) {
                        if (frm.ShowDialog() == DialogResult.OK && frm.Result != null) {
                            // Only the first selected material is used.
                            int logicalRef = frm.Result[0];
                            dynamic logoItem = null;
                            using (var _context = new DBEntities()) {
                                logoItem = _context.Items.Where(x => x.LOGICALREF == logicalRef).Select(s => new { s.CODE, s.UNITSETREF }).FirstOrDefault();
                            }
                            dataGridView1.Rows[e.RowIndex].Cells["LogoCode"].Value = logoItem.CODE;
                            dataGridView1.Rows[e.RowIndex].Cells["Process"].Value = "Eşleşti";

                        }
                    }
                }

                if ((Matching)dataGridView1.Rows[e.RowIndex].Cells["typ"].Value == Matching.Hizmet) {

                    dataGridView1.Rows[e.RowIndex + 1].Cells["LogoCode"].Value = string.Empty;

                    List<TeldeBex.Models.PostData> Data = new List<TeldeBex.Models.PostData>();
                    using (var _context4 = new DBEntities()) {
                        // Lists the service cards with ACTIVE 0 and CARDTYPE 1 as Id and Name
                        // pairs for the picker.
                        _context4.Srvcard.AsNoTracking().Where(w => w.ACTIVE == 0 && w.CARDTYPE == 1).ToList().ForEach(f => Data.Add(new PostData {
                            Id = f.LOGICALREF,
                            Name = f.DEFINITION_,
                            Tag = null,
                            Trcode = 0
                        }));
                    }

                    using (var frm = new FormMultiGridSelect(Data, "Satınalma Hizmet Kartları")) {
                        if (frm.ShowDialog() == DialogResult.OK) {
                            var id = "";
                            using (var _context4 = new DBEntities()) {
                                // The picker returns the chosen LOGICALREF, and that card's CODE
                                // goes into LogoCode.
                                id = _context4.Srvcard.AsNoTracking().Where(w => w.LOGICALREF == (int)frm.Result).Select(s => s.CODE).FirstOrDefault();
                            }
                            dataGridView1.Rows[e.RowIndex].Cells["LogoCode"].Value = id;
                            dataGridView1.Rows[e.RowIndex].Cells["Process"].Value = "Eşleşti";
                        }
                    }
                }
                // Unlike the two branches above, this branch clears no row below; a Result of zero
                // or less counts as no pick.
                if ((Matching)dataGridView1.Rows[e.RowIndex].Cells["typ"].Value == Matching.Cari) {
                    using (var frm = new FormCustomers(true, false, -1)) {
                        if (frm.ShowDialog() == DialogResult.OK && frm.Result > 0) {
                            int logicalRef = frm.Result;
                            dynamic code = null;
                            using (var _context = new DBEntities()) {
                                code = _context.Clcard.Where(x => x.LOGICALREF == logicalRef).Select(s => new { s.CODE}).FirstOrDefault();
                            }
                            dataGridView1.Rows[e.RowIndex].Cells["LogoCode"].Value = code.CODE;
                            dataGridView1.Rows[e.RowIndex].Cells["Process"].Value = "Eşleşti";
                        }
                    }
                }

                // A unit row depends on the row above, whose LogoCode names the material or
                // service card whose UNITSETREF limits the units offered. For example, if the row
                // above is Malzeme with code X, the Unitsetl lines of X's unit set are listed, and
                // the chosen line's CODE becomes this row's LogoCode.
                if ((Matching)dataGridView1.Rows[e.RowIndex].Cells["typ"].Value == Matching.Birim) {

                    var logoItem = dataGridView1.Rows[e.RowIndex - 1].Cells["LogoCode"].Value?.ToString();
                    var typ = (Matching)dataGridView1.Rows[e.RowIndex - 1].Cells["typ"].Value;

                    int unitsetref = 0;

                    // With no code above, the warning asks for a material when that row is Malzeme
                    // and for a service card otherwise.
                    if (string.IsNullOrEmpty(logoItem)) {
                        if (typ == Matching.Malzeme) {
                            MessageBox.Show("Lütfen önce malzeme seçiniz.", "Dikkat");
                            return;

                        }

                        MessageBox.Show("Lütfen önce hizmet kartı seçiniz.", "Dikkat");
                        return;

                    }

                    // Any type other than Malzeme above is looked up among the service cards.
                    if (typ == Matching.Malzeme) {
                        using (var _context = new DBEntities()) {
                            unitsetref = _context.Items.AsNoTracking().Where(w => w.CODE == logoItem).Select(s => s.UNITSETREF).FirstOrDefault().Value;
                        }
                    } else {
                        using (var _context = new DBEntities()) {
                            unitsetref = _context.Srvcard.AsNoTracking().Where(w => w.CODE == logoItem).Select(s => s.UNITSETREF).FirstOrDefault().Value;
                        }
                    }

                    List<TeldeBex.Models.PostData> Data = new List<TeldeBex.Models.PostData>();
                    using (var _context4 = new DBEntities()) {
                        _context4.Unitsetl.AsNoTracking().Where(w => w.UNITSETREF == unitsetref).ToList().ForEach(f => Data.Add(new PostData {
                            Id = f.LOGICALREF,
                            Name = f.CODE,
                            Tag = null,
                            Trcode = 0
                        }));
                    }

                    using (var frm = new FormMultiGridSelect(Data, "Birim seçiniz")) {
                        if (frm.ShowDialog() == DialogResult.OK) {
                            var gb = "";
                            using (var _context4 = new DBEntities()) {
                                gb = _context4.Unitsetl.AsNoTracking().Where(w => w.LOGICALREF == (int)frm.Result).Select(s => s.CODE).FirstOrDefault();
                            }
                            dataGridView1.Rows[e.RowIndex].Cells["LogoCode"].Value = gb;
                            dataGridView1.Rows[e.RowIndex].Cells["Process"].Value = "Eşleşti";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attached to Load in the designer; does nothing.
        /// </summary>
        private void FormMatching_Load(object sender, EventArgs e) {

        }
    }
}
