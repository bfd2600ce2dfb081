/*
 * Manages the variants of a single stock item in a Windows Forms dialog. It lists the item's
 * variants with on-hand totals, shows the selected variant's characteristic values and per-unit
 * barcodes, and adds or edits a variant, opening a short-lived Entity Framework context for each
 * query. Shared state runs through two fields. The prog mode field is read by every loader to
 * choose between variant-level rows (view or change) and item-level defaults (add). unitGroups
 * holds ten barcode slots per unit; the barcode grid edits it and the save handler reads it. A
 * typical path is: Shown loads the grid and unit list, a row click reloads details through
 * selectRecord, and btnNew or btnChange sets prog before ehn validates and writes everything
 * inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TeldeBex.Models;
using static TeldeBex.Tools;

namespace TeldeBex
{
    /// <summary>
    /// Opened for one stock card reference; most queries below filter on the LOGICALREF of the item
    /// loaded in the constructor, so one instance only works with that item's variants.
    /// </summary>
    public class FormVarians : Form
    {
        /// <summary>
        /// Decides which tables the loaders read and which branch ehn takes. change is the zero
        /// member, so it is the value prog holds before anything assigns it.
        /// </summary>
        private enum Prog
        {
            change,
            add,
            view
        }
        /// <summary>
        /// Grid row for one variant. ONHAND comes from getOnHand when the list is built and is 0
        /// for a newly added row; ONHANDFORREAL is filled with 0 in every path here.
        /// </summary>
        private class VariantRow
        {
            public int LOGICALREF { get; set; }
            public string NAME { get; set; }
            public string CODE { get; set; }
            public int ITEMREF { get; set; }
            /// <summary>
            /// Used directly as the index into cbActive, which lists two entries; null is read as
            /// 0.
            /// </summary>
            public short? ACTIVE { get; set; }
            public int UNITSETREF { get; set; }
            public double ONHAND { get; set; }
            public double ONHANDFORREAL { get; set; }
        }

        /// <summary>
        /// One characteristic line of the variant. LOGICALREF is the Vrntcharasgn row id when
        /// loaded in view or change mode, and the change save uses it to update that row. In add
        /// mode it is the Charasgn row id, which the add save ignores. CHARVALREF 0 means no value
        /// has been picked yet and blocks saving.
        /// </summary>
        private class MalzemeOzellik
        {
            public int LOGICALREF { get; set; }
            public int CHARCODEREF { get; set; }
            public int CHARVALREF { get; set; }
            public string CODE { get; set; }
            public string NAME { get; set; }
            public string OZELLIKCODE { get; set; }
            /// <summary>
            /// Not copied by MalzemeOzellikleri, so it stays 0 in the grid list; the save renumbers
            /// lines from grid order instead.
            /// </summary>
            public short LINENR { get; set; }
        }


        /// <summary>
        /// Barcode slots of one unit; unitGroups holds one per unit in getUnits order, each with
        /// maxRow slots.
        /// </summary>
        class UnitGroupDto
        {
            public BarcodeDto[] Barcodes { get; set; }
        }
        /// <summary>
        /// One barcode slot. LOGICALREF is 0 for a slot with no stored UnitBarcode row, and LINENR
        /// is the slot's 1-based position shown in the grid.
        /// </summary>
        class BarcodeDto
        {
            public int LOGICALREF { get; set; }
            public short LINENR { get; set; }
            public string BARCODE { get; set; }
            public int UNITLINEREF { get; set; }
        }



        /// <summary>
        /// Stock card loaded once in the constructor and read by most queries below for its
        /// LOGICALREF and UNITSETREF.
        /// </summary>
        Items items;
        /// <summary>
        /// Edited in place by the barcode grid's CellEndEdit and read by ehn on save, so it holds
        /// the values that get written, not dgvBarcode. getBarcodes rebuilds it whenever a record
        /// is selected or a new one is started.
        /// </summary>
        FormVarians.UnitGroupDto[] unitGroups; //list of unit groups in a variant
        /// <summary>
        /// Left unassigned, this holds Prog.change, so the first selectRecord during
        /// FormVarians_Shown loads variant-level data. A grid click, Cancel or a finished save sets
        /// view, and btnNew sets add.
        /// </summary>
        Prog prog;
        /// <summary>
        /// Same list object that is assigned as dgvMalzemeOzellikleri.DataSource; RowUpdate checks
        /// it for duplicate values while ehn iterates the grid's DataSource.
        /// </summary>
        BindingList<MalzemeOzellik> MalzemeOzellikleriListesi;
        /// <summary>
        /// Backs dgvVariant; after an add the new row is appended here, and after a change the
        /// edited row is refreshed with ResetItem.
        /// </summary>
        BindingList<VariantRow> bindingVariantList;



        private const int maxRow = 10;
        /// <summary>
        /// stokref is the LOGICALREF of the stock card whose variants are managed.
        /// </summary>
        public FormVarians(int stokref)
        {
            // Loaded before the controls are built; the grids are filled later, in
            // FormVarians_Shown.
            items = getItems(stokref);
            InitializeComponent();
            // Needs tbCode to exist, so it must follow InitializeComponent.
            ConfigureSearchBox();
            Utility.reSize(this, 10f, 8.25f, "Microsoft Sans Serif", FontStyle.Regular);

            dgvVariant.EnableHeadersVisualStyles = true;
            dgvVariant.BackgroundColor = Color.White;
            dgvVariant.GridColor = Color.LightGray;
            dgvVariant.RowsDefaultCellStyle.BackColor = Color.White;
            dgvVariant.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

            // Columns are bound to VariantRow by property name. AutoGenerateColumns is turned off
            // just below, before any DataSource is set, so ITEMREF, UNITSETREF and the other
            // properties stay hidden.
            Utility.AddTextColumn(dgvVariant, "CODE", "Kodu", DataGridViewAutoSizeColumnMode.Fill, 65);
            Utility.AddTextColumn(dgvVariant, "NAME", "Açıklama", DataGridViewAutoSizeColumnMode.Fill, 200);
            Utility.AddTextColumn(dgvVariant, "ONHAND", "Fiili Stok", DataGridViewAutoSizeColumnMode.None, null);
            dgvVariant.AutoGenerateColumns = false;
            dgvVariant.CellClick += (s, e) =>
            {
                // RowIndex is -1 for a header click, which has no bound row to load.
                if (e.RowIndex >= 0)
                {
                    btnSave.Enabled = false;
                    btnChange.Enabled = true;
                    // Switching to view before selectRecord matters, because MalzemeOzellikleri
                    // and getBarcodes read prog to choose between variant rows and item defaults.
                    prog = Prog.view;
                    selectRecord();
                }
            };

            //BARCODE TABLOSU AYARLARI
            dgvBarcode.EnableHeadersVisualStyles = true;
            dgvBarcode.BackgroundColor = Color.White;
            dgvBarcode.GridColor = Color.LightGray;
            dgvBarcode.RowsDefaultCellStyle.BackColor = Color.White;
            dgvBarcode.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            dgvBarcode.DefaultCellStyle.ForeColor = Color.Black;
            dgvBarcode.RowsDefaultCellStyle.SelectionBackColor = Color.CornflowerBlue;
            dgvBarcode.RowsDefaultCellStyle.SelectionForeColor = Color.White;

            // Unbound columns: lbUnits_Click adds rows by value in this order, line number first
            // and barcode second.
            Utility.AddTextColumn(dgvBarcode, "lineNr", "No.", DataGridViewAutoSizeColumnMode.AllCells, null);
            Utility.AddTextColumn(dgvBarcode, "Barcode", "Barkod", DataGridViewAutoSizeColumnMode.Fill, 200);
            dgvBarcode.AutoGenerateColumns = false;
            dgvBarcode.CellClick += (s, e) =>
            {
                int rowIndex = e.RowIndex;
            };

            dgvBarcode.CellBeginEdit += (s, e) =>
            {
                // The line number is the slot position and cannot be edited by hand.
                if (dgvBarcode.Columns[e.ColumnIndex].Name == "lineNr")
                {
                    e.Cancel = true;
                }
            };
            // Copies each finished edit back into unitGroups, since the grid rows are rebuilt from
            // that buffer on every unit switch and ehn reads only the buffer. Example: editing
            // grid row 2 while the list box shows its second unit writes
            // unitGroups[1].Barcodes[2].
            dgvBarcode.CellEndEdit += (s, e) =>
            {
                if (dgvBarcode.Columns[e.ColumnIndex].Name == "Barcode")
                {
                    // An emptied cell becomes an empty string, which ehn treats as a slot to skip.
                    string Barcode = dgvBarcode.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString() ?? "";
                    // The list box position picks the unit group, so it must still point at the
                    // unit whose barcodes are in the grid.
                    int UnitLineIndex = lbUnits.SelectedIndex;
                    unitGroups[UnitLineIndex].Barcodes[e.RowIndex].BARCODE = Barcode;
                }
            };


            //MALZEME ÖZELLİKLERİ TABLOSU AYARLARI
            dgvMalzemeOzellikleri.EnableHeadersVisualStyles = true;
            dgvMalzemeOzellikleri.BackgroundColor = Color.White;
            dgvMalzemeOzellikleri.GridColor = Color.LightGray;
            dgvMalzemeOzellikleri.RowsDefaultCellStyle.BackColor = Color.White;
            dgvMalzemeOzellikleri.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

            // LOGICALREF, CHARCODEREF and CHARVALREF are carried as hidden columns so the bound
            // objects keep their keys; CODE and NAME are made read-only below.
            Utility.AddTextColumn(dgvMalzemeOzellikleri, "LOGICALREF", "Logicalref", DataGridViewAutoSizeColumnMode.Fill, 200);
            dgvMalzemeOzellikleri.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "CHARCODEREF",
                HeaderText = "CHARCODEREF",
                DataPropertyName = "CHARCODEREF"
            });
            dgvMalzemeOzellikleri.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "CHARVALREF",
                HeaderText = "CHARVALREF",
                DataPropertyName = "CHARVALREF"
            });
            dgvMalzemeOzellikleri.Columns.Add(new DataGridViewTextBoxColumn()
            {
                ValueType = typeof(string),
                DataPropertyName = "CODE",
                Name = "CODE",
                HeaderText = "Özellik Kodu",
                Width = 200,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
            dgvMalzemeOzellikleri.Columns.Add(new DataGridViewTextBoxColumn()
            {
                ValueType = typeof(string),
                DataPropertyName = "NAME",
                Name = "NAME",
                HeaderText = "Özellik Açıklaması",
                Width = 350,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
            // Text column with a button; the button runs RowUpdate for the current row, which is
            // how a characteristic value is chosen.
            var CharvalCodeColumnn = new DataGridViewTextButton.DataGridViewElements.DataGridViewTextButtonColumn()
            {
                ValueType = typeof(string),
                DataPropertyName = "OZELLIKCODE",
                Name = "OZELLIKCODE",
                HeaderText = "Özellik",
                Width = 350,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                ButtonClickHandler = (o, e) =>
                {
                    RowUpdate();
                },
            };
            dgvMalzemeOzellikleri.Columns.Add(CharvalCodeColumnn);
            dgvMalzemeOzellikleri.Columns["LOGICALREF"].Visible = false;
            dgvMalzemeOzellikleri.Columns["CHARCODEREF"].Visible = false;
            dgvMalzemeOzellikleri.Columns["CHARVALREF"].Visible = false;
            dgvMalzemeOzellikleri.Columns["CODE"].ReadOnly = true;
            dgvMalzemeOzellikleri.Columns["NAME"].ReadOnly = true;
            // Binding conversion errors are swallowed instead of being raised by the grid.
            dgvMalzemeOzellikleri.DataError += (s, e) =>
           {
               e.ThrowException = false;
           };
            dgvMalzemeOzellikleri.CellValidated += (s, e) =>
            {
            };
            dgvMalzemeOzellikleri.AutoGenerateColumns = false;


            // Starts a new variant. The variant list is locked so the current row cannot change
            // underneath the form, and the detail panes are reloaded with item-level defaults.
            btnNew.Click += (s, e) =>
            {
                // Must be set before MalzemeOzellikleri and getBarcodes, which both branch on
                // prog.
                prog = Prog.add;
                dgvVariant.Enabled = false;
                btnNew.Enabled = false;
                btnChange.Enabled = false;
                btnSave.Enabled = true;
                btnCancel.Enabled = true;
                tbCode.Text = string.Empty;
                tbName.Text = string.Empty;
                // In add mode this reads the item's Charasgn lines, so the new variant starts with
                // the item's characteristics and whatever value refs those lines hold.
                MalzemeOzellikleriListesi = new BindingList<MalzemeOzellik>(MalzemeOzellikleri());
                dgvMalzemeOzellikleri.DataSource = MalzemeOzellikleriListesi;

                //BARCODE-LAR
                getBarcodes();
                // Setting SelectedIndex does not raise Click, so lbUnits_Click is called directly
                // to fill the conversion factors and barcode grid for the first unit. The list
                // needs at least one unit for index 0 to exist.
                lbUnits.SelectedIndex = 0;
                lbUnits_Click(null, null);
            };

            // ehk enters change mode but unlocks saving only when the variant has no qualifying
            // stock transaction lines.
            btnChange.Click += ehk;
            // Only restores the buttons and view mode; text boxes and grids keep whatever was
            // edited until another row is clicked.
            btnCancel.Click += (s, e) =>
            {
                prog = Prog.view;
                dgvVariant.Enabled = true;
                btnSave.Enabled = false;
                btnCancel.Enabled = false;
                btnChange.Enabled = true;
                btnNew.Enabled = true;
            };
            btnClose.Click += (s, e) => Close();
            btnBarcodePrint.Click += (s, e) =>
            {
            };

            // ehn validates and saves in both add and change mode.
            btnSave.Click += ehn;


        }

        /// <summary>
        /// Win32 SendMessage, used here only to set the code box's edit margin.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);


        /// <summary>
        /// Puts a small button inside tbCode that fills in the next code, and reserves room for it
        /// so typed text does not run under the button.
        /// </summary>
        private void ConfigureSearchBox()
        {
            // EM_SETMARGINS with the EC_RIGHTMARGIN flag takes the new right margin in the high
            // word of lParam.
            const int EM_SETMARGINS = 211;
            const int EC_RIGHTMARGIN = 2;

            // Otomatik değer al butonu
            Button btnOtomatikKod = new Button();
            // Sized from the text box's client height so the button fits inside the box.
            btnOtomatikKod.Size = new Size(25, tbCode.ClientSize.Height + 2);
            btnOtomatikKod.Dock = DockStyle.Right;
            btnOtomatikKod.Cursor = Cursors.Default;
            btnOtomatikKod.Image = Properties.Resources.checkfalse24;
            btnOtomatikKod.FlatStyle = FlatStyle.Flat;
            btnOtomatikKod.BackColor = Color.Transparent;
            btnOtomatikKod.FlatAppearance.BorderSize = 0;


            btnOtomatikKod.Click += (a, b) =>
            {
                string result = "";
                using (DBEntities db = new DBEntities())
                {
                    // Max runs over every variant's CODE, not only this item's, so the suggestion
                    // starts from the highest code in the whole table by string order.
                    result = db.Variant.AsNoTracking()
                        .Max(x => x.CODE);
                }
                // Numarator, from Tools, turns that highest code into the text placed in the box;
                // ehn still checks the result for length and uniqueness.
                tbCode.Text = Numarator(result);
            };

            tbCode.Controls.Add(btnOtomatikKod);
            // A width of 25 shifted left by 16 gives 1,638,400, which puts 25 pixels in the high
            // word as the right margin.
            SendMessage(tbCode.Handle, EM_SETMARGINS, (IntPtr)EC_RIGHTMARGIN, (IntPtr)(btnOtomatikKod.Width << 16));
        }

        /// <summary>
        /// Loads the current dgvVariant row into the detail controls: code, name and active flag
        /// from the bound VariantRow, then characteristics and barcode slots from the database
        /// according to the current prog. Callers must have a current row.
        /// </summary>
        private void selectRecord()
        {
            VariantRow currentRow = dgvVariant.CurrentRow.DataBoundItem as VariantRow;
            tbCode.Text = currentRow.CODE;
            tbName.Text = currentRow.NAME;
            // ACTIVE maps straight to a list index; null shows the first entry.
            cbActive.SelectedIndex = currentRow.ACTIVE ?? 0;

            // A fresh BindingList on every selection discards unsaved picks from the previous
            // record.
            MalzemeOzellikleriListesi = new BindingList<MalzemeOzellik>(MalzemeOzellikleri());
            dgvMalzemeOzellikleri.DataSource = MalzemeOzellikleriListesi;

            //BARCODE-LAR
            getBarcodes();
            // Always shows the first unit after a selection, calling the handler by hand because
            // selecting in code does not raise Click.
            lbUnits.SelectedIndex = 0;
            lbUnits_Click(null, null);
        }

        /// <summary>
        /// Lets the user pick a value for the current characteristic row from that characteristic's
        /// Charval list, then writes the pick into the bound object. A value already used by any
        /// row, the current one included, is ignored without a message; cancelling the dialog
        /// leaves the row as it was.
        /// </summary>
        private void RowUpdate()
        {
            MalzemeOzellik seciliSatirNesnesi = dgvMalzemeOzellikleri.CurrentRow.DataBoundItem as MalzemeOzellik;
            List<PostData> Data = new List<PostData>();
            using (DBEntities db = new DBEntities())
            {
                // Offers every Charval of this row's characteristic, with the Charval LOGICALREF
                // as Id and its CODE as the shown name.
                db.Charval.AsNoTracking().
                Where(w => w.CHARCODEREF == seciliSatirNesnesi.CHARCODEREF).ToList()
                    .ForEach(f =>
                    {
                        Data.Add(new PostData
                        {
                            Id = f.LOGICALREF,
                            Name = f.CODE,
                            Tag = null,
                            Trcode = 0
                        });
                    });
            }

            // The selection form is disposed when the using block ends, whether or not a value was
            // chosen.
            using (FormMultiGridSelect frm = new FormMultiGridSelect(Data, "Malzeme özelliği seçiniz"))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // The picked Id is a Charval LOGICALREF from the list built above.
                    int selectedCharvalRef = frm.Result.Value;

                    // Eğer aynı CHARVALREF zaten listede varsa uyar
                    bool alreadyExists = MalzemeOzellikleriListesi.Any(x => x.CHARVALREF == selectedCharvalRef);
                    if (alreadyExists)
                        return;

                    // Reloaded by id to get its CODE for display; it is one of the rows just
                    // offered.
                    Charval charval = getCharval(selectedCharvalRef);

                    // === MEVCUT SATIRI GÜNCELLE ===
                    seciliSatirNesnesi.CHARVALREF = selectedCharvalRef;
                    seciliSatirNesnesi.OZELLIKCODE = charval.CODE;

                    // Eğer hücre düzenleme modundaysa kapat
                    if (dgvMalzemeOzellikleri.IsCurrentCellInEditMode)
                    {
                        // Ends any open edit before the current cell is cleared and the bindings
                        // are reset.
                        dgvMalzemeOzellikleri.EndEdit();
                    }

                    dgvMalzemeOzellikleri.CurrentCell = null;
                    // MalzemeOzellik raises no property-change events, so the grid shows the new
                    // OZELLIKCODE only after this reset.
                    dgvMalzemeOzellikleri.ResetBindings();
                }
                else
                {
                    // KULLANICI İPTAL ETTİ:
                    // Satır korunur, hiçbir değişiklik yapılmaz
                }
            }
        }

        /// <summary>
        /// Rebuilds unitGroups for the item's unit set: one group per unit in LINENR order, each
        /// with maxRow slots numbered 1 to 10. In view and change mode the slots are filled from
        /// stored UnitBarcode lines of the matching Itmunita; in add mode they all start empty.
        /// Every branch reads itmunita.UNITLINEREF, so each unit needs a matching Itmunita row.
        /// Example: a set with 3 units gives 3 groups and 30 slots.
        /// </summary>
        private void getBarcodes()
        {
            var units = getUnits(items.UNITSETREF.GetValueOrDefault()).ToList();
            int unitCount = units.Count;
            // Replaces the previous buffer, dropping any unsaved barcode edits.
            unitGroups = new UnitGroupDto[unitCount];
            for (short k = 0; k < unitCount; k++)
            {
                unitGroups[k] = new UnitGroupDto();
                unitGroups[k].Barcodes = new BarcodeDto[maxRow];

                int uomRef = units[k].LOGICALREF;
                // İşlemdeki Itmunita'ları al
                Itmunita itmunita = null;

                // When variants are listed, the Itmunita of the current variant row is used, in
                // add mode as well. With an empty list it falls back to any Itmunita of the item
                // for this unit, with no variant filter.
                if (dgvVariant.Rows.Count > 0)
                {
                    itmunita = GetItmunita((dgvVariant.CurrentRow.DataBoundItem as FormVarians.VariantRow).LOGICALREF, units[k].LOGICALREF);
                }
                else
                {
                    using (DBEntities db = new DBEntities())
                    {
                        itmunita = db.Itmunita.AsNoTracking()
                       .Where(x => x.ITEMREF == items.LOGICALREF && x.UNITLINEREF == uomRef)
                        .FirstOrDefault();
                    }
                }


                if (prog == Prog.change || prog == Prog.view)
                {
                    // One query per slot, so each unit costs up to ten lookups; stored lines above
                    // 10 are not read.
                    for (short i = 0; i < maxRow; i++)
                    {
                        short currentLineNr = (short)(i + 1);
                        UnitBarcode unitBarcode = null;

                        using (DBEntities db = new DBEntities())
                        {
                            unitBarcode = db.UnitBarcode.AsNoTracking()
                                               .Where(x => x.ITEMREF == items.LOGICALREF &&
                                                           x.ITMUNITAREF == itmunita.LOGICALREF &&
                                                           x.LINENR == currentLineNr)
                                               .FirstOrDefault();
                        }
                        if (unitBarcode != null)
                        {
                            unitGroups[k].Barcodes[i] = new BarcodeDto
                            {
                                LOGICALREF = unitBarcode.LOGICALREF,
                                BARCODE = unitBarcode.BARCODE,
                                UNITLINEREF = itmunita.UNITLINEREF.GetValueOrDefault(),
                                LINENR = currentLineNr
                            };
                        }
                        else
                        {
                            // A missing line becomes an empty slot with LOGICALREF 0, so the grid
                            // still shows all ten positions.
                            unitGroups[k].Barcodes[i] = new BarcodeDto
                            {
                                LOGICALREF = 0,
                                BARCODE = string.Empty, // veya null, tercihe bağlı
                                UNITLINEREF = itmunita.UNITLINEREF.GetValueOrDefault(),
                                LINENR = currentLineNr
                            };
                        }
                    }
                }
                else
                {
                    // Varyanta ait Items.CODE + Itmunita.UNITLINEREF'a ait barkod yoksa, boş doldur
                    for (short i = 0; i < maxRow; i++)
                    {
                        unitGroups[k].Barcodes[i] = new BarcodeDto
                        {
                            LOGICALREF = 0,
                            BARCODE = string.Empty,
                            UNITLINEREF = itmunita.UNITLINEREF.GetValueOrDefault(),
                            LINENR = (short)(i + 1)
                        };
                    }
                }


            }
        }

        /// <summary>
        /// Returns all variants of the current item; an exception yields null rather than an empty
        /// list.
        /// </summary>
        private List<Variant> getVariants()
        {
            try
            {
                using (DBEntities db = new DBEntities())
                {
                    return db.Variant.AsNoTracking().Where(x => x.ITEMREF.Equals(items.LOGICALREF)).ToList();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when no stock card has this LOGICALREF.
        /// </summary>
        private Items getItems(int logicalref)
        {
            using (DBEntities db = new DBEntities())
            {
                return db.Items.AsNoTracking()
                    .Where(x => x.LOGICALREF.Equals(logicalref)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the unit lines of a unit set ordered by LINENR. lbUnits positions, unitGroups
        /// indexes and the save loops all rely on this order to refer to the same unit.
        /// </summary>
        private List<Unitsetl> getUnits(int usRef)
        {
            using (DBEntities db = new DBEntities())
            {
                return db.Unitsetl.AsNoTracking()
                    .Where(x => x.UNITSETREF == usRef)
                    .OrderBy(o => o.LINENR)
                    .ToList();
            }
        }

        /// <summary>
        /// Returns a characteristic row with its CODE and NAME; null on an exception or when no row
        /// matches.
        /// </summary>
        private Charcode getCharcode(int logicalref)
        {
            try
            {
                using (DBEntities db = new DBEntities())
                {
                    return db.Charcode.AsNoTracking()
                        .Where(x => x.LOGICALREF.Equals(logicalref)).FirstOrDefault();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when no Charval has this id.
        /// </summary>
        private Charval getCharval(int charvalId)
        {
            using (DBEntities db = new DBEntities())
            {
                return db.Charval.AsNoTracking().Where(x => x.LOGICALREF.Equals(charvalId)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds a firm- and period-specific table name. Example: prefix LV, firm 5, period 1 and
        /// tName GNTOTVRNT give LV_005_01_GNTOTVRNT; numbers wider than the pad width are kept
        /// whole.
        /// </summary>
        private string getTableName(string prefix, string tName)
        {
            return prefix + "_" + FormMain.globalParameters.Firmnr.ToString().PadLeft(3, '0') + "_" + FormMain.globalParameters.PeriyodNr.ToString().PadLeft(2, '0') + "_" + tName;
        }

        /// <summary>
        /// Returns an object with ONHAND and ONHANDFORREAL summed over the variant's total rows,
        /// which setDgvVariant reads through dynamic. invenno defaults to -1, the only value used
        /// by the call in this form. Any failure gives zeros instead of an exception.
        /// </summary>
        private object getOnHand(int variantRef, int invenno = -1)
        {
            try
            {
                using (DBEntities db = new DBEntities())
                {
                    // ISNULL makes both totals 0 when no row matches. ONHANDFORREAL adds TEMPOUT
                    // minus TEMPIN and subtracts RESERVED per row: ONHAND 50, TEMPOUT 5, TEMPIN 2
                    // and RESERVED 10 give 43. WITH(NOLOCK) reads without shared locks, so the
                    // totals may include uncommitted changes.
                    string sqlCommand = "SELECT ONHAND = ISNULL(SUM(ONHAND),0), " +
                        " ONHANDFORREAL = ISNULL(SUM( (ONHAND + (TEMPOUT - TEMPIN)) - RESERVED), 0) " +
                        "FROM " + getTableName("LV", "GNTOTVRNT") + " WITH(NOLOCK) " +
                        string.Format("WHERE STOCKREF = {0} AND VARIANTREF={1} AND INVENNO={2}", items.LOGICALREF, variantRef, invenno);

                    // DynamicSqlQuery, an extension defined elsewhere, runs the text; only the
                    // first result row is returned.
                    return db.Database.DynamicSqlQuery(sqlCommand).Cast<object>().FirstOrDefault();
                }
            }
            catch
            {
                // Anonymous object with the same two property names, so the dynamic read in
                // setDgvVariant works for both outcomes.
                return new { ONHAND = 0d, ONHANDFORREAL = 0d };
            }
        }

        private void FormVarians_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the characteristic lines for the grid. In view and change mode they come from the
        /// Vrntcharasgn rows of the item and current variant row; in add mode they come from the
        /// item's Charasgn lines. Both are ordered by LINENR. Each line is then completed with the
        /// characteristic's CODE and NAME and, when a value is set, the value's CODE.
        /// </summary>
        private List<MalzemeOzellik> MalzemeOzellikleri()
        {
            List<MalzemeOzellik> listes = new List<MalzemeOzellik>();
            if (prog == Prog.view || prog == Prog.change)
            {
                int VariantRef = (dgvVariant.CurrentRow.DataBoundItem as VariantRow).LOGICALREF;
                using (DBEntities db = new DBEntities())
                {
                    // The first projection stays in the query; CODE, NAME and OZELLIKCODE are
                    // filled afterwards because each needs a separate lookup.
                    var qry = db.Vrntcharasgn
                        .AsNoTracking().Where(x => x.ITEMREF.Equals(items.LOGICALREF) && x.VARIANTREF == VariantRef)
                        .OrderBy(o => o.LINENR)
                        .Select(s => new MalzemeOzellik
                        {
                            LOGICALREF = s.LOGICALREF,
                            CHARCODEREF = s.CHARCODEREF,
                            CHARVALREF = s.CHARVALREF,
                            LINENR = s.LINENR
                        }).ToList();
                    qry.ForEach(x =>
                    {
                        // Each line costs two getCharcode queries, plus one getCharval query when
                        // a value is set; a CHARVALREF of 0 shows an empty value.
                        listes.Add(new MalzemeOzellik
                        {
                            LOGICALREF = x.LOGICALREF,
                            CHARCODEREF = x.CHARCODEREF,
                            CHARVALREF = x.CHARVALREF,
                            CODE = getCharcode(x.CHARCODEREF).CODE,
                            NAME = getCharcode(x.CHARCODEREF).NAME,
                            OZELLIKCODE = x.CHARVALREF != 0 ? getCharval(x.CHARVALREF).CODE : string.Empty
                        });
                    });
                }
            }
            else
            {
                using (DBEntities db = new DBEntities())
                {
                    // Same shape as the branch above but read from the item-level Charasgn table,
                    // so no variant row is needed.
                    var qry = db.Charasgn
                        .AsNoTracking().Where(x => x.ITEMREF.Equals(items.LOGICALREF))
                        .OrderBy(o => o.LINENR)
                        .Select(s => new MalzemeOzellik
                        {
                            LOGICALREF = s.LOGICALREF,
                            CHARCODEREF = s.CHARCODEREF,
                            CHARVALREF = s.CHARVALREF,
                            LINENR = s.LINENR
                        }).ToList();
                    qry.ForEach(x =>
                    {
                        listes.Add(new MalzemeOzellik
                        {
                            LOGICALREF = x.LOGICALREF,
                            CHARCODEREF = x.CHARCODEREF,
                            CHARVALREF = x.CHARVALREF,
                            CODE = getCharcode(x.CHARCODEREF).CODE,
                            NAME = getCharcode(x.CHARCODEREF).NAME,
                            OZELLIKCODE = x.CHARVALREF != 0 ? getCharval(x.CHARVALREF).CODE : string.Empty
                        });
                    });
                }
            }

            return listes;
        }

        /// <summary>
        /// Fills dgvVariant with the item's variants and their on-hand totals; one getOnHand query
        /// runs per variant.
        /// </summary>
        private void setDgvVariant()
        {
            List<VariantRow> variantList = new List<VariantRow>();
            getVariants().Select(x => new
            {
                x.LOGICALREF,
                x.NAME,
                x.CODE,
                x.ITEMREF,
                x.ACTIVE,
                x.UNITSETREF
            }).ToList().ForEach(x =>
            {
                // ONHAND is taken from getOnHand's dynamic result; ONHANDFORREAL is computed there
                // but set to 0 here.
                variantList.Add(new VariantRow()
                {
                    LOGICALREF = x.LOGICALREF,
                    NAME = x.NAME,
                    CODE = x.CODE,
                    ITEMREF = x.ITEMREF,
                    ACTIVE = x.ACTIVE,
                    UNITSETREF = x.UNITSETREF,
                    ONHAND = (double)((dynamic)getOnHand(x.LOGICALREF)).ONHAND,
                    ONHANDFORREAL = 0
                });
            });
            // Kept in a field so ehn can add or refresh rows without reloading the list.
            bindingVariantList = new BindingList<VariantRow>(variantList);
            dgvVariant.DataSource = bindingVariantList;
            dgvVariant.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVariant.ReadOnly = true;
            dgvVariant.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Loads data only once the form is on screen: the variant list, then the unit list, then
        /// the first variant's details. prog still holds its initial change value here, so
        /// selectRecord reads variant-level rows.
        /// </summary>
        private void FormVarians_Shown(object sender, EventArgs e)
        {
            setDgvVariant();

            // Items'a ait Itmunitalar getirilir.
            var units = getUnits(items.UNITSETREF.GetValueOrDefault());

            // Itmunita'lara ait Unitsetl bilgileri getirilir.
            using (DBEntities db = new DBEntities())
            {
                // Units are bound as LOGICALREF-to-CODE pairs. The list box positions are then
                // used as indexes into unitGroups and into the getUnits result, so they must
                // follow the same LINENR order.
                lbUnits.DataSource = new BindingSource(
                    units.ToDictionary(x => x.LOGICALREF, x => x.CODE),
                    null);
            }

            lbUnits.DisplayMember = "Value";
            lbUnits.ValueMember = "Key";

            // Saving and cancelling stay off until New or Change is pressed.
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            cbActive.SelectedIndex = 0;
            // With no variants there is no current row for selectRecord, so the detail pane stays
            // empty until New.
            if (dgvVariant.Rows.Count > 0)
            {
                selectRecord();
            }
        }

        /// <summary>
        /// Finds the Itmunita of the current item and a variant by line number. lbUnits_Click
        /// passes list position plus one, which matches the 1-based LINENR the add save gives each
        /// unit.
        /// </summary>
        private Itmunita getItmunita(int varRef, short lineNr)
        {
            using (DBEntities db = new DBEntities())
            {
                return db.Itmunita.AsNoTracking()
                    .Where(x => x.ITEMREF == items.LOGICALREF
                    && x.VARIANTREF == varRef
                    && x.LINENR == lineNr).FirstOrDefault();
            }
        }

        /// <summary>
        /// Same lookup keyed by the unit line instead of the line number; getBarcodes uses this
        /// one.
        /// </summary>
        private Itmunita GetItmunita(int varRef, int uomRef)
        {
            using (DBEntities db = new DBEntities())
            {
                return db.Itmunita.AsNoTracking()
                .Where(x => x.ITEMREF == items.LOGICALREF
                && x.VARIANTREF == varRef
                && x.UNITLINEREF == uomRef).FirstOrDefault();
            }
        }

        /// <summary>
        /// Shows the conversion factors and barcode slots of the selected unit. It runs on the
        /// Click wired in InitializeComponent and is also called directly after each record load,
        /// so it ignores sender and e.
        /// </summary>
        private void lbUnits_Click(object sender, EventArgs e)
        {
            if (prog == Prog.view || prog == Prog.change)
            {
                // Example: the second unit in the list has SelectedIndex 1 and is looked up as
                // LINENR 2 among the variant's Itmunita rows.
                Itmunita itmuninty = getItmunita((dgvVariant.CurrentRow.DataBoundItem as VariantRow).LOGICALREF, (short)(lbUnits.SelectedIndex + 1));
                tbConvfact1.Text = itmuninty.CONVFACT1.ToString();
                tbConvfact2.Text = itmuninty.CONVFACT2.ToString();
            }
            else
            {
                // In add mode the factors come from the unit set line, which holds the same values
                // the add save copies into the new Itmunita.
                Unitsetl unit = getUnits(items.UNITSETREF.GetValueOrDefault())[lbUnits.SelectedIndex];
                tbConvfact1.Text = unit.CONVFACT1.ToString();
                tbConvfact2.Text = unit.CONVFACT2.ToString();
            }
            //BARCODE-LAR
            dgvBarcode.Rows.Clear();
            // The grid is refilled from the buffer every time, which is why CellEndEdit must write
            // barcode edits back to unitGroups.
            foreach (var barcodes in unitGroups[lbUnits.SelectedIndex].Barcodes.ToList())
            {
                dgvBarcode.Rows.Add(barcodes.LINENR, barcodes.BARCODE);
            }



        }

        /// <summary>
        /// Handles the Change button: enters change mode and unlocks editing, unless the variant
        /// already appears on stock transaction lines.
        /// </summary>
        private void ehk(object s, EventArgs e)
        {
            prog = Prog.change;
            VariantRow seciliSatirNesnesi = dgvVariant.CurrentRow.DataBoundItem as VariantRow;


            using (DBEntities db = new DBEntities())
            {
                // Looks for lines of this variant that have a positive TRCODE and a LINETYPE
                // outside the listed set; a single such line keeps the variant read-only.
                bool sayac = db.Stline.AsNoTracking().
                Any(x => x.VARIANTREF == seciliSatirNesnesi.LOGICALREF && x.TRCODE > 0 && !new short[] { 4, 11, 2, 3 }.Contains(x.LINETYPE));
                if (sayac)
                {
                    btnSave.Enabled = false;
                    return;
                }
            }

            // Locking the list keeps the current row fixed, which ehn relies on to get the
            // VariantRef being edited.
            dgvVariant.Enabled = false;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            btnNew.Enabled = false;
            btnChange.Enabled = false;
        }

        /// <summary>
        /// Save handler for both modes. It checks, in order, that every characteristic has a value,
        /// the code length, that no other variant already has all the chosen values, that no
        /// barcode is in use elsewhere, that code and name are filled, and that the code is unique.
        /// The first failure shows a message and returns with nothing written. It then writes the
        /// variant, its characteristic lines and its unit and barcode rows in one transaction, and
        /// updates dgvVariant.
        /// </summary>
        private void ehn(object s, EventArgs e)
        {
            // Stays 0 in add mode; the duplicate and code checks below use it to exclude the
            // variant being edited.
            int VariantRef = 0;
            VariantRow varRow = null;


            if (prog == Prog.change)
            {
                VariantRef = (dgvVariant.CurrentRow.DataBoundItem as VariantRow).LOGICALREF;
            }

            List<int> charvalList = new List<int>();

            // Reads the grid's DataSource, which is the same list as MalzemeOzellikleriListesi.
            foreach (var rw in (BindingList<MalzemeOzellik>)dgvMalzemeOzellikleri.DataSource)
            {
                if (rw.CHARVALREF == 0)
                {
                    MessageBox.Show("Malzeme Özellik Bilgileri eksik veya hatalı!..", "Dikkat");
                    return;
                }
                charvalList.Add(rw.CHARVALREF);
            }

            // tbCode's MaxLength of 21 limits typing only; text set in code, such as by the
            // auto-code button, is checked here.
            if (tbCode.TextLength > 25)
            {
                MessageBox.Show("Varyant kodu enfazla 25 karakter olabilir!", "Dikkat");
                return;
            }

            // Looks for another variant of the item whose characteristic lines contain every
            // chosen value. Example: with values 10 and 20, a variant with rows for both has a
            // distinct count of 2 and matches, while one with only 10 has a count of 1 and does
            // not. A variant that also holds other values still matches.
            if (prog == Prog.change)
            {
                List<int> searchValues = charvalList;
                int requiredCount = searchValues.Count;

                using (DBEntities db = new DBEntities())
                {
                    var matchingVariantRef = db.Vrntcharasgn
                        .AsNoTracking()
                        .Where(v => v.ITEMREF == items.LOGICALREF
                                 && searchValues.Contains(v.CHARVALREF)
                                 && v.VARIANTREF != VariantRef)
                        .GroupBy(v => v.VARIANTREF)
                        .Where(g => g.Select(x => x.CHARVALREF).Distinct().Count() == requiredCount)
                        .Select(g => g.Key)
                        .FirstOrDefault();

                    // FirstOrDefault on an int key yields 0 when no group qualifies, which this
                    // test relies on; an empty value list also yields 0.
                    if (matchingVariantRef != 0)
                    {
                        MessageBox.Show("Malzeme Özellik Bilgilerine sahip kayıt var!..", "Dikkat");
                        return;
                    }
                }
            }
            else
            {
                List<int> searchValues = charvalList;
                int requiredCount = searchValues.Count;

                using (DBEntities db = new DBEntities())
                {
                    // Same search without excluding any variant, since the new variant has no rows
                    // yet.
                    var matchingVariantRef = db.Vrntcharasgn
                        .AsNoTracking()
                        .Where(v => v.ITEMREF == items.LOGICALREF
                                 && searchValues.Contains(v.CHARVALREF))
                        .GroupBy(v => v.VARIANTREF)
                        .Where(g => g.Select(x => x.CHARVALREF).Distinct().Count() == requiredCount)
                        .Select(g => g.Key)
                        .FirstOrDefault();

                    if (matchingVariantRef != 0)
                    {
                        MessageBox.Show("Malzeme Özellik Bilgilerine sahip kayıt var!..", "Dikkat");
                        return;
                    }
                }
            }


            // Each distinct non-empty barcode from all unit groups is checked once, and every
            // clash is collected so the message lists them all.
            List<string> existBarcodes = new List<string>();
            foreach (var barcode in unitGroups
                  .Where(ug => ug.Barcodes != null)
                  .SelectMany(ug => ug.Barcodes)
                  .Where(b => b != null && !string.IsNullOrEmpty(b.BARCODE))
                  .Select(b => b.BARCODE)
                  .Distinct()
                  .ToList())
            {
                // In change mode a barcode counts as taken when it belongs to any other variant;
                // barcodes already on the variant being edited are accepted.
                if (prog == Prog.change)
                {
                    bool say
                    = false;
                    using (DBEntities db = new DBEntities())
                    {
                        say = db.UnitBarcode.AsNoTracking()
                                    .Any(x => x.VARIANTREF != VariantRef &&
                                              x.VARIANTREF != 0 &&
                                              x.BARCODE == barcode);
                    }
                    if (say)
                        existBarcodes.Add(barcode);
                }

                else
                {
                    bool t = false;
                    using (DBEntities db = new DBEntities())
                    {
                        // In add mode any barcode stored on a non-zero variant counts as taken;
                        // rows with VARIANTREF 0 are not counted.
                        t = db.UnitBarcode.AsNoTracking()
                            .Any(x =>
                            x.VARIANTREF != 0 &&
                            x.BARCODE == barcode); //item refleri belli değil varyant 0 olduğu kayıtlardaki barkodlar kullanılacak.
                    }

                    if (t)
                        existBarcodes.Add(barcode);
                }
            }

            if (existBarcodes.Count > 0)
            {
                MessageBox.Show("Bu Barkod-lar kullanılıyor!..\r\n\r\n" + string.Join(Environment.NewLine, existBarcodes), "Dikkat");
                return;
            }

            // Checked after the database lookups above, so an empty code is reported only once the
            // earlier checks pass.
            if (string.IsNullOrEmpty(tbCode.Text))
            {
                MessageBox.Show("Kod giriniz!..", "Dikkat");
                return;
            }

            using (DBEntities db = new DBEntities())
            {
                // In add mode VariantRef is 0, so the exclusion only skips a variant whose
                // LOGICALREF is 0; any other variant with this code blocks the save.
                if (db.Variant.AsNoTracking().Where(x => !x.LOGICALREF.Equals(VariantRef) && x.CODE == tbCode.Text).FirstOrDefault() != null)
                {
                    MessageBox.Show("Bu kod daha önce kullanılmış!..", "Dikkat");
                    return;
                }
            }

            if (string.IsNullOrEmpty(tbName.Text))
            {
                MessageBox.Show("Açıklama giriniz!..", "Dikkat");
                return;
            }

            if (prog == Prog.change)
            {
                using (DBEntities db = new DBEntities())
                {
                    // Every SaveChanges below runs inside this transaction, so nothing is kept
                    // unless Commit is reached.
                    var transactionVar = db.Database.BeginTransaction();
                    // Loaded with tracking, unlike the lookups elsewhere, and updated in place;
                    // CODE, NAME, ACTIVE and the modification date are the fields that change.
                    Variant varyant = db.Variant.Where(w => w.LOGICALREF.Equals(VariantRef)).FirstOrDefault();
                    varyant.ITEMREF = items.LOGICALREF;
                    varyant.NAME = tbName.Text;
                    varyant.CODE = tbCode.Text;
                    varyant.ACTIVE = (short)cbActive.SelectedIndex;
                    varyant.CAPIBLOCK_MODIFIEDDATE = DateTime.Now;
                    db.Entry(varyant).State = EntityState.Modified;
                    db.SaveChanges();
                    //Malzeme Özellik Kayıtları
                    short lineNrCl = 1;
                    // Lines are renumbered 1, 2, 3 in grid order, whatever LINENR they had before.
                    foreach (var liste in (BindingList<MalzemeOzellik>)dgvMalzemeOzellikleri.DataSource)
                    {
                        // A nonzero LOGICALREF is a loaded Vrntcharasgn row and is updated; a zero
                        // one is inserted as a new line of this variant.
                        if (liste.LOGICALREF != 0)
                        {
                            Vrntcharasgn vrntcharasgn = db.Vrntcharasgn.Where(w => w.LOGICALREF.Equals(liste.LOGICALREF))
                                .FirstOrDefault();
                            vrntcharasgn.ITEMREF = items.LOGICALREF;
                            vrntcharasgn.VARIANTREF = VariantRef;
                            vrntcharasgn.CHARCODEREF = liste.CHARCODEREF;
                            vrntcharasgn.CHARVALREF = liste.CHARVALREF;
                            vrntcharasgn.LINENR = lineNrCl++;
                            vrntcharasgn.RECSTATUS = 0;
                            db.Entry(vrntcharasgn).State = EntityState.Modified;
                            db.SaveChanges();
                        }
                        else
                        {
                            Vrntcharasgn vrntcharasgn = new Vrntcharasgn
                            {
                                ITEMREF = items.LOGICALREF,
                                VARIANTREF = VariantRef,
                                CHARCODEREF = liste.CHARCODEREF,
                                CHARVALREF = liste.CHARVALREF,
                                LINENR = lineNrCl++,
                                RECSTATUS = 0,
                            };
                            var vrnt = vrntcharasgn;
                            db.Entry(vrnt).State = EntityState.Added;
                            db.SaveChanges();
                        }
                    }
                    //Barcode
                    short i = 1;
                    // Units are walked in the same order as unitGroups, so the counter i, starting
                    // at 1, picks group i-1 and is also the Itmunita LINENR looked up.
                    foreach (var unit in getUnits(items.UNITSETREF.GetValueOrDefault()))
                    {
                        Itmunita itmunita = db
                            .Itmunita
                            .AsNoTracking()
                            .Where(x => x.ITEMREF == items.LOGICALREF &&
                                        x.VARIANTREF == VariantRef &&
                                        x.UNITLINEREF == unit.LOGICALREF &&
                                        x.LINENR == i)
                            .FirstOrDefault();

                        // All stored barcodes of this variant and unit are deleted first and the
                        // non-empty slots are inserted again, so the buffer fully replaces them.
                        foreach (var rw in db.UnitBarcode.AsNoTracking()
                            .Where(x => x.ITEMREF == items.LOGICALREF &&
                                        x.VARIANTREF == VariantRef &&
                                        x.UNITLINEREF == unit.LOGICALREF).ToList())
                        {
                            // These rows were read untracked; setting the state attaches them for
                            // deletion.
                            db.Entry(rw).State = EntityState.Deleted;
                            db.SaveChanges();
                        }

                        short j = 1;
                        foreach (var rw in unitGroups[i - 1].Barcodes.Where(b => b != null && !string.IsNullOrEmpty(b.BARCODE)).ToList())
                        {
                            if (!string.IsNullOrEmpty(rw.BARCODE))
                            {
                                UnitBarcode unitBarcode
                                    = new UnitBarcode()
                                    {
                                        ITMUNITAREF = itmunita.LOGICALREF,
                                        ITEMREF = items.LOGICALREF,
                                        VARIANTREF = varyant.LOGICALREF,
                                        UNITLINEREF = unit.LOGICALREF,
                                        LINENR = j++,
                                        BARCODE = rw.BARCODE,
                                        SITEID = 0,
                                        RECSTATUS = 0,
                                        ORGLOGICREF = 0,
                                        TYP = 0,
                                        WBARCODESHIFT = 0,
                                        GLOBALID = ""
                                    };

                                db.Entry(unitBarcode).State = EntityState.Added;
                                db.SaveChanges();
                            }
                        }
                        i++;
                    }

                    try
                    {
                        // On a commit failure the rollback undoes every row written above, and the
                        // form stays in change mode with its edits.
                        transactionVar.Commit();
                    }
                    catch (Exception ex)
                    {
                        transactionVar.Rollback();
                        MessageBox.Show(ex.Message, "Dikkat");
                        return;
                    }
                }
            }
            else
            {
                using (DBEntities db = new DBEntities())
                {
                    var transactionVar = db.Database.BeginTransaction();
                    // New variant with the item's card type and unit set; the remaining zero and
                    // empty fields are filled explicitly.
                    Variant varyant = new Variant()
                    {
                        ITEMREF = items.LOGICALREF,
                        CARDTYPE = items.CARDTYPE,
                        UNITSETREF = items.UNITSETREF.GetValueOrDefault(),
                        NAME = tbName.Text,
                        CODE = tbCode.Text,
                        ACTIVE = (short)cbActive.SelectedIndex,
                        SPECODE = "",
                        CYPHCODE = "",
                        QCCSETREF = 0,
                        TEXTINC = 0,
                        SITEID = 0,
                        RECSTATUS = 0,
                        ORGLOGICREF = 0,
                        USEDINPERIODS = 0,
                        ORGLOGOID = "",
                        CREATEDIN = 0,
                        GUID = "",
                        NAME2 = "",
                        SPECODE2 = "",
                        SPECODE3 = "",
                        SPECODE4 = "",
                        SPECODE5 = "",
                        STGRPCODE = "",
                        PRODUCERCODE = "",
                        IMAGEINC = 0,
                        GTIPCODE = "",
                        PORDAMNTTOLERANCE = 0,
                        SORDAMNTTOLERANCE = 0,
                        CAPIBLOCK_CREATEDBY = 1,
                        CAPIBLOCK_CREADEDDATE = DateTime.Now,
                        CAPIBLOCK_CREATEDHOUR = (short)DateTime.Now.Hour,
                        CAPIBLOCK_CREATEDMIN = (short)DateTime.Now.Minute,
                        CAPIBLOCK_CREATEDSEC = (short)DateTime.Now.Second,
                        CAPIBLOCK_MODIFIEDBY = 0,
                        CAPIBLOCK_MODIFIEDDATE = null,
                        CAPIBLOCK_MODIFIEDHOUR = 0,
                        CAPIBLOCK_MODIFIEDMIN = 0,
                        CAPIBLOCK_MODIFIEDSEC = 0

                    };

                    var vrnt = varyant;
                    db.Entry(vrnt).State = EntityState.Added;
                    // Saved first so the characteristic, Itmunita and barcode rows below can take
                    // the new variant's LOGICALREF from vrnt.
                    db.SaveChanges();

                    //Malzeme Özellik Kayıtları
                    short lineNr = 1;
                    // Every grid line is inserted as a new Vrntcharasgn, numbered from 1 in grid
                    // order; the loaded LOGICALREF is not used.
                    foreach (var liste in (BindingList<MalzemeOzellik>)dgvMalzemeOzellikleri.DataSource)
                    {
                        Vrntcharasgn vrntchargasgn = new Vrntcharasgn
                        {
                            ITEMREF = items.LOGICALREF,
                            VARIANTREF = vrnt.LOGICALREF,
                            CHARCODEREF = liste.CHARCODEREF,
                            CHARVALREF = liste.CHARVALREF,
                            LINENR = lineNr++,
                            RECSTATUS = 0
                        };

                        db.Entry(vrntchargasgn).State = EntityState.Added;
                        db.SaveChanges();
                    }

                    //Barcodes
                    short lineNrIte = 1;
                    // Creates one Itmunita per unit, with LINENR counting 1, 2, 3 in unit order;
                    // lbUnits_Click later finds it by that number. Conversion factors are copied
                    // from the unit set line.
                    foreach (var unit in getUnits(items.UNITSETREF.GetValueOrDefault()))
                    {
                        Itmunita itmunita = new Itmunita
                        {
                            ITEMREF = items.LOGICALREF,
                            LINENR = lineNrIte,
                            UNITLINEREF = unit.LOGICALREF,
                            BARCODE = string.Empty,
                            MTRLCLAS = 1,
                            PURCHCLAS = 1,
                            SALESCLAS = 1,
                            MTRLPRIORITY = 0,
                            PURCHPRIORTY = 0,
                            SALESPRIORITY = 0,
                            WIDTH = 0,
                            LENGTH = 0,
                            HEIGHT = 0,
                            AREA = 0,
                            VOLUME_ = 0,
                            WEIGHT = 0,
                            WIDTHREF = 0,
                            LENGTHREF = 0,
                            HEIGHTREF = 0,
                            AREAREF = 0,
                            VOLUMEREF = 0,
                            WEIGHTREF = 0,
                            GROSSVOLUME = 0,
                            GROSSWEIGHT = 0,
                            GROSSVOLREF = 0,
                            GROSSWGHTREF = 0,
                            CONVFACT1 = unit.CONVFACT1,
                            CONVFACT2 = unit.CONVFACT2,
                            EXTACCESSFLAGS = 0,
                            SITEID = 0,
                            RECSTATUS = 0,
                            ORGLOGICREF = 0,
                            BARCODE2 = string.Empty,
                            BARCODE3 = string.Empty,
                            WBARCODE = "",
                            WBARCODESHIFT = 0,
                            VARIANTREF = vrnt.LOGICALREF,
                            GLOBALID = ""
                        };

                        // Saved before its barcodes so they can reference its LOGICALREF.
                        db.Entry(itmunita).State = EntityState.Added;
                        db.SaveChanges();

                        //Unitbarcode

                        short j = 1;
                        // lineNrIte minus 1 is this unit's unitGroups index; empty slots are
                        // skipped and the rest renumbered, as in the change branch.
                        foreach (var rw in unitGroups[lineNrIte - 1].Barcodes.Where(b => b != null && !string.IsNullOrEmpty(b.BARCODE)).ToList())
                        {
                            if (!string.IsNullOrEmpty(rw.BARCODE))
                            {
                                UnitBarcode unitBarcode
                                    = new UnitBarcode()
                                    {
                                        ITMUNITAREF = itmunita.LOGICALREF,
                                        ITEMREF = items.LOGICALREF,
                                        VARIANTREF = vrnt.LOGICALREF,
                                        UNITLINEREF = unit.LOGICALREF,
                                        LINENR = j++,
                                        BARCODE = rw.BARCODE,
                                        SITEID = 0,
                                        RECSTATUS = 0,
                                        ORGLOGICREF = 0,
                                        TYP = 0,
                                        WBARCODESHIFT = 0,
                                        GLOBALID = ""
                                    };

                                db.Entry(unitBarcode).State = EntityState.Added;
                                db.SaveChanges();
                            }
                        }
                        lineNrIte++;
                    }


                    try
                    {
                        transactionVar.Commit();
                    }
                    catch (Exception ex)
                    {
                        transactionVar.Rollback();
                        MessageBox.Show(ex.Message, "Dikkat");
                        return;
                    }

                    // Built only after a successful commit; a failed commit returns above and
                    // nothing is added to the grid.
                    varRow = new VariantRow()
                    {
                        LOGICALREF = vrnt.LOGICALREF,
                        CODE = tbCode.Text,
                        NAME = tbName.Text,
                        ITEMREF = items.LOGICALREF,
                        ACTIVE = (short)cbActive.SelectedIndex,
                        UNITSETREF = items.UNITSETREF.GetValueOrDefault(),
                        ONHAND = 0,
                        ONHANDFORREAL = 0
                    };
                }
            }
            // Reached only when the save succeeded: the list is unlocked and the buttons return to
            // their view-mode state.
            dgvVariant.Enabled = true;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            btnNew.Enabled = true;
            btnChange.Enabled = true;
            // prog is still add or change here; it is set to view only at the end of the method.
            if (prog == Prog.add)
            {
                // The new row goes at the end of the bound list, which is why the deferred code
                // below selects the last grid row.
                bindingVariantList.Add(varRow);
                // ✅ Grid yeniden çizildikten sonra en son satıra gider
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    if (dgvVariant.Rows.Count > 0)
                    {
                        int lastRow = dgvVariant.Rows.Count - 1;
                        dgvVariant.Focus();
                        dgvVariant.ClearSelection();
                        dgvVariant.Rows[lastRow].Selected = true;

                        // Mono's GetFirstColumn does not see a column's Visible state and finds none
                        var firstColumn = dgvVariant.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                        if (firstColumn != null)
                        {
                            dgvVariant.CurrentCell = dgvVariant.Rows[lastRow].Cells[firstColumn.Index];
                        }

                        // Scrolls the grid so the new row is in view.
                        dgvVariant.FirstDisplayedScrollingRowIndex = lastRow;
                    }
                }));

            }
            else
            {
                (dgvVariant.CurrentRow.DataBoundItem as VariantRow).ACTIVE = (short)cbActive.SelectedIndex; // Aktiflik durumunu set ettik
                (dgvVariant.CurrentRow.DataBoundItem as VariantRow).CODE = tbCode.Text;
                (dgvVariant.CurrentRow.DataBoundItem as VariantRow).NAME = tbName.Text;
                // VariantRow raises no change events, so ResetItem makes the grid redraw the
                // edited row.
                bindingVariantList.ResetItem(dgvVariant.CurrentRow.Index);
            }
            prog = Prog.view;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. Only lbUnits Click, Load and Shown are wired here;
        /// the other event handlers are attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVarians));
            this.btnBarcodePrint = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvVariant = new System.Windows.Forms.DataGridView();
            this.cbActive = new System.Windows.Forms.ComboBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvBarcode = new System.Windows.Forms.DataGridView();
            this.tbConvfact2 = new System.Windows.Forms.TextBox();
            this.tbConvfact1 = new System.Windows.Forms.TextBox();
            this.lUnitCode = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbUnits = new System.Windows.Forms.ListBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvMalzemeOzellikleri = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.cbSpecialLabel = new System.Windows.Forms.ComboBox();
            this.tbBarcodCountSay = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariant)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcode)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMalzemeOzellikleri)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBarcodePrint
            // 
            this.btnBarcodePrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBarcodePrint.BackgroundImage")));
            this.btnBarcodePrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBarcodePrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBarcodePrint.Location = new System.Drawing.Point(353, 8);
            this.btnBarcodePrint.Name = "btnBarcodePrint";
            this.btnBarcodePrint.Size = new System.Drawing.Size(65, 31);
            this.btnBarcodePrint.TabIndex = 328;
            this.btnBarcodePrint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBarcodePrint.UseVisualStyleBackColor = true;
            this.btnBarcodePrint.Visible = false;
            // 
            // btnChange
            // 
            this.btnChange.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.btnChange.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnChange.Location = new System.Drawing.Point(76, 8);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(53, 31);
            this.btnChange.TabIndex = 337;
            this.btnChange.Text = "Değiştir";
            this.btnChange.UseVisualStyleBackColor = false;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.btnNew.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnNew.Location = new System.Drawing.Point(9, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(53, 31);
            this.btnNew.TabIndex = 336;
            this.btnNew.Text = "Yeni";
            this.btnNew.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnSave.Location = new System.Drawing.Point(852, 387);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 31);
            this.btnSave.TabIndex = 338;
            this.btnSave.Text = "Kaydet";
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // dgvVariant
            // 
            this.dgvVariant.AllowUserToAddRows = false;
            this.dgvVariant.AllowUserToDeleteRows = false;
            this.dgvVariant.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvVariant.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvVariant.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVariant.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvVariant.Location = new System.Drawing.Point(12, 12);
            this.dgvVariant.MultiSelect = false;
            this.dgvVariant.Name = "dgvVariant";
            this.dgvVariant.RowHeadersVisible = false;
            this.dgvVariant.Size = new System.Drawing.Size(406, 404);
            this.dgvVariant.TabIndex = 339;
            // 
            // cbActive
            // 
            this.cbActive.FormattingEnabled = true;
            this.cbActive.Items.AddRange(new object[] {
            "Kullanımda",
            "Kullanım Dışı"});
            this.cbActive.Location = new System.Drawing.Point(856, 24);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new System.Drawing.Size(121, 21);
            this.cbActive.TabIndex = 345;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(556, 51);
            this.tbName.MaxLength = 51;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(421, 20);
            this.tbName.TabIndex = 341;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(425, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 343;
            this.label2.Text = "Açıklama";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(424, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 342;
            this.label1.Text = "Kodu";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvBarcode);
            this.tabPage2.Controls.Add(this.tbConvfact2);
            this.tabPage2.Controls.Add(this.tbConvfact1);
            this.tabPage2.Controls.Add(this.lUnitCode);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.lbUnits);
            this.tabPage2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(585, 273);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Birimler";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvBarcode
            // 
            this.dgvBarcode.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvBarcode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBarcode.Location = new System.Drawing.Point(8, 86);
            this.dgvBarcode.Name = "dgvBarcode";
            this.dgvBarcode.Size = new System.Drawing.Size(240, 181);
            this.dgvBarcode.TabIndex = 315;
            // 
            // tbConvfact2
            // 
            this.tbConvfact2.Location = new System.Drawing.Point(308, 57);
            this.tbConvfact2.MaxLength = 21;
            this.tbConvfact2.Name = "tbConvfact2";
            this.tbConvfact2.Size = new System.Drawing.Size(116, 20);
            this.tbConvfact2.TabIndex = 312;
            // 
            // tbConvfact1
            // 
            this.tbConvfact1.Location = new System.Drawing.Point(157, 57);
            this.tbConvfact1.MaxLength = 21;
            this.tbConvfact1.Name = "tbConvfact1";
            this.tbConvfact1.Size = new System.Drawing.Size(116, 20);
            this.tbConvfact1.TabIndex = 310;
            // 
            // lUnitCode
            // 
            this.lUnitCode.AutoSize = true;
            this.lUnitCode.Location = new System.Drawing.Point(296, 86);
            this.lUnitCode.Name = "lUnitCode";
            this.lUnitCode.Size = new System.Drawing.Size(26, 13);
            this.lUnitCode.TabIndex = 311;
            this.lUnitCode.Text = "Kod";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(154, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 13);
            this.label8.TabIndex = 309;
            this.label8.Text = "Çevrim Katsayıları";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 304;
            this.label5.Text = "Barkodu";
            // 
            // lbUnits
            // 
            this.lbUnits.FormattingEnabled = true;
            this.lbUnits.Location = new System.Drawing.Point(6, 21);
            this.lbUnits.Name = "lbUnits";
            this.lbUnits.Size = new System.Drawing.Size(120, 56);
            this.lbUnits.TabIndex = 301;
            this.lbUnits.Click += new System.EventHandler(this.lbUnits_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvMalzemeOzellikleri);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(585, 273);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Özellikler";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvMalzemeOzellikleri
            // 
            this.dgvMalzemeOzellikleri.AllowUserToAddRows = false;
            this.dgvMalzemeOzellikleri.AllowUserToDeleteRows = false;
            this.dgvMalzemeOzellikleri.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvMalzemeOzellikleri.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMalzemeOzellikleri.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMalzemeOzellikleri.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvMalzemeOzellikleri.Location = new System.Drawing.Point(6, 6);
            this.dgvMalzemeOzellikleri.MultiSelect = false;
            this.dgvMalzemeOzellikleri.Name = "dgvMalzemeOzellikleri";
            this.dgvMalzemeOzellikleri.RowHeadersVisible = false;
            this.dgvMalzemeOzellikleri.Size = new System.Drawing.Size(576, 259);
            this.dgvMalzemeOzellikleri.TabIndex = 319;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(424, 82);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(593, 299);
            this.tabControl1.TabIndex = 344;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbSpecialLabel);
            this.panel1.Controls.Add(this.tbBarcodCountSay);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnBarcodePrint);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnChange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 424);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1017, 44);
            this.panel1.TabIndex = 346;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Location = new System.Drawing.Point(935, 8);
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
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCancel.Location = new System.Drawing.Point(933, 387);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 31);
            this.btnCancel.TabIndex = 339;
            this.btnCancel.Text = "Vazgeç";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(555, 25);
            this.tbCode.MaxLength = 21;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(200, 20);
            this.tbCode.TabIndex = 340;
            // 
            // cbSpecialLabel
            // 
            this.cbSpecialLabel.FormattingEnabled = true;
            this.cbSpecialLabel.Location = new System.Drawing.Point(190, 13);
            this.cbSpecialLabel.Name = "cbSpecialLabel";
            this.cbSpecialLabel.Size = new System.Drawing.Size(126, 21);
            this.cbSpecialLabel.TabIndex = 341;
            this.cbSpecialLabel.Visible = false;
            // 
            // tbBarcodCountSay
            // 
            this.tbBarcodCountSay.Location = new System.Drawing.Point(322, 14);
            this.tbBarcodCountSay.Name = "tbBarcodCountSay";
            this.tbBarcodCountSay.Size = new System.Drawing.Size(25, 20);
            this.tbBarcodCountSay.TabIndex = 340;
            this.tbBarcodCountSay.Text = "1";
            this.tbBarcodCountSay.Visible = false;
            // 
            // FormVarians
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(1017, 468);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbActive);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvVariant);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVarians";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Varyantlar";
            this.Load += new System.EventHandler(this.FormVarians_Load);
            this.Shown += new System.EventHandler(this.FormVarians_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariant)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcode)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMalzemeOzellikleri)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnBarcodePrint;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvVariant;
        private System.Windows.Forms.ComboBox cbActive;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox tbConvfact2;
        private System.Windows.Forms.TextBox tbConvfact1;
        private System.Windows.Forms.Label lUnitCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox lbUnits;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvMalzemeOzellikleri;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvBarcode;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.ComboBox cbSpecialLabel;
        private System.Windows.Forms.TextBox tbBarcodCountSay;
    }
}
