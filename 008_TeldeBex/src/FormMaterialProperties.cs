/*
 * Edits one Charcode record, its code and description, together with its numbered Charval values,
 * shown as grid rows. A charcoderef of 0 opens an empty form for a new record; any other value
 * loads that record's header into the text boxes and its stored values into the grid. The
 * constructor builds the grid columns and binds it to a list of one row per slot from
 * MalzemeOzellikleri. Save checks the input, then inserts or updates inside a transaction. It sets
 * DialogResult to OK only after a successful commit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TeldeBex
{
    public partial class FormMaterialProperties : Form
    {
        #region Degiskenler
        /// <summary>
        /// Key of the Charcode being edited, or 0 for a new one. It picks both how the grid is
        /// filled and whether save inserts or updates.
        /// </summary>
        private int charcoderef;
        /// <summary>
        /// Exclusive upper bound on slot numbers: slots 1 to 149 are built, so the grid always
        /// starts with 149 rows.
        /// </summary>
        private short maxOzellik = 150;
        /// <summary>
        /// Bound to the grid, so cell edits land in these objects and save reads them from here.
        /// The update path also removes deleted rows from it.
        /// </summary>
        private BindingList<MalzemeOzellik> MalzemeOzellikleriListesi;
        #endregion

        /// <summary>
        /// One grid row. LOGICALREF holds the stored Charval key, or 0 when the slot has no stored
        /// value; VALNO is the slot number the row was built for.
        /// </summary>
        private class MalzemeOzellik
        {
            public int LOGICALREF { get; set; }
            public int CHARVALREF { get; set; }
            public string CODE { get; set; }
            public string NAME { get; set; }
            public short VALNO { get; set; }
        }

        public FormMaterialProperties(int charcoderef)
        {
            InitializeComponent();

            this.charcoderef = charcoderef;

            Utility.reSize(this, 10F, 8.25F, "Microsoft Sans Serif", System.Drawing.FontStyle.Regular);

            dgvMalzemeOzellikleri.EnableHeadersVisualStyles = true;
            dgvMalzemeOzellikleri.BackgroundColor = System.Drawing.Color.White;
            dgvMalzemeOzellikleri.GridColor = System.Drawing.Color.LightGray;
            dgvMalzemeOzellikleri.RowsDefaultCellStyle.BackColor = System.Drawing.Color.White;
            dgvMalzemeOzellikleri.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightGray;

            Utility.AddTextColumn(dgvMalzemeOzellikleri, "LOGICALREF", "LOGICALREF", DataGridViewAutoSizeColumnMode.Fill, 65);
            Utility.AddTextColumn(dgvMalzemeOzellikleri, "CODE", "Kodu", DataGridViewAutoSizeColumnMode.Fill, 65);
            Utility.AddTextColumn(dgvMalzemeOzellikleri, "NAME", "Açıklama", DataGridViewAutoSizeColumnMode.Fill, 200);
            dgvMalzemeOzellikleri.Columns["LOGICALREF"].Visible = false;

            // This must be false before DataSource is set below; otherwise every MalzemeOzellik
            // property would get its own extra column next to the three added above.
            dgvMalzemeOzellikleri.AutoGenerateColumns = false;
            dgvMalzemeOzellikleri.CellClick += (s, e) =>
            {
                var rIndex = e.RowIndex;
            };

            // Copies the slot rows into a BindingList so the grid shows each edit and each
            // removal.
            MalzemeOzellikleriListesi = new BindingList<MalzemeOzellik>(MalzemeOzellikleri());
            dgvMalzemeOzellikleri.DataSource = MalzemeOzellikleriListesi;

            if (charcoderef != 0)
            {
                Charcode dataItem = null;
                using (DBEntities db = new DBEntities())
                {
                    dataItem = db.Charcode.AsNoTracking().Where(x => x.LOGICALREF == charcoderef).FirstOrDefault();

                }

                tbCode.Text = dataItem.CODE;
                tbName.Text = dataItem.NAME;
            }
        }

        /// <summary>
        /// Builds one row per slot, VALNO 1 to 149. For an existing record it runs one query per
        /// slot, each in its own DBEntities. If slot 3 has a stored value, row 3 gets its key, code
        /// and name; a slot with none gets an empty row with key 0. A new record gets 149 empty
        /// rows.
        /// </summary>
        private List<MalzemeOzellik> MalzemeOzellikleri()
        {
            var malzemeOzellikleriListesi = new List<MalzemeOzellik>();

            short ozellik = 1;
            while (ozellik < maxOzellik)
            {
                if (charcoderef != 0)
                {
                    Charval dataItem = null;
                    using (DBEntities db = new DBEntities())
                    {
                        dataItem = db.Charval.AsNoTracking().Where(x => x.CHARCODEREF == charcoderef && x.VALNO == ozellik).FirstOrDefault();

                    }

                    if (dataItem != null)
                    {
                        malzemeOzellikleriListesi.Add(new MalzemeOzellik { LOGICALREF = dataItem.LOGICALREF, CHARVALREF = dataItem.LOGICALREF, CODE = dataItem.CODE, NAME = dataItem.NAME, VALNO = ozellik });
                    }
                    else
                    {
                        malzemeOzellikleriListesi.Add(new MalzemeOzellik { LOGICALREF = 0, CHARVALREF = 0, CODE = "", NAME = "", VALNO = ozellik });
                    }

                }
                else
                {
                    malzemeOzellikleriListesi.Add(new MalzemeOzellik { LOGICALREF = 0, CHARVALREF = 0, CODE = "", NAME = "", VALNO = ozellik });
                }

                ozellik++;
            }

            return malzemeOzellikleriListesi;
        }

        /// <summary>
        /// The checks run in order: code present, code unused, description present. The first that
        /// fails shows a message and leaves the form open with nothing written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbCode.Text))
            {
                MessageBox.Show("Kod giriniz!..", "Dikkat");
                return;
            }

            Charcode dataItem = null;
            using (DBEntities db = new DBEntities())
            {
                // When editing, the record's own key is excluded, so saving it again with its
                // unchanged code does not count as a duplicate. For a new record, any row with
                // this code blocks the save.
                if(charcoderef != 0)
                    dataItem = db.Charcode.AsNoTracking().Where(x => (!x.LOGICALREF.Equals(charcoderef)) && x.CODE == tbCode.Text).FirstOrDefault();
                else
                    dataItem = db.Charcode.AsNoTracking().Where(x => x.CODE == tbCode.Text).FirstOrDefault();
            }

            if (dataItem != null)
            {
                MessageBox.Show("Bu kod daha önce kullanılmış!..", "Dikkat");
                return;
            }

            if (string.IsNullOrEmpty(tbName.Text))
            {
                MessageBox.Show("Açıklama giriniz!..", "Dikkat");
                return;
            }

            #region Insert
            if (charcoderef == 0)
            {
                using (DBEntities db = new DBEntities())
                {
                    // Every SaveChanges below runs inside this transaction, so nothing becomes
                    // permanent until Commit.
                    var tran = db.Database.BeginTransaction();
                    var model = new Charcode()
                    {
                        CODE = tbCode.Text,
                        NAME = tbName.Text,
                        ACTIVE = 0,
                        SPECODE = "",
                        CYPHCODE = "",
                        TEXTINC = 0,
                        SITEID = 0,
                        RECSTATUS = 0,
                        ORGLOGICREF = 0,
                        //Audited fields
                        CAPIBLOCK_CREATEDBY = (short)1,
                        CAPIBLOCK_CREADEDDATE = DateTime.Now,
                        CAPIBLOCK_CREATEDHOUR = (short)DateTime.Now.Hour,
                        CAPIBLOCK_CREATEDMIN = (short)DateTime.Now.Minute,
                        CAPIBLOCK_CREATEDSEC = (short)DateTime.Now.Second,
                        CAPIBLOCK_MODIFIEDBY = (short)0,
                        CAPIBLOCK_MODIFIEDDATE = null,
                        CAPIBLOCK_MODIFIEDHOUR = (short)0,
                        CAPIBLOCK_MODIFIEDMIN = (short)0,
                        CAPIBLOCK_MODIFIEDSEC = (short)0
                    };

                    db.Charcode.Add(model);
                    // Saved before the values, because each Charval below reads model.LOGICALREF
                    // as its CHARCODEREF.
                    db.SaveChanges();

                    // On insert, values are numbered compactly rather than by slot. If only rows 2
                    // and 5 have codes, they are stored with VALNO 1 and 2.
                    short valno = 1;
                    foreach (var malzemeOzellikItem in MalzemeOzellikleriListesi)
                    {
                        // A row whose code is empty or only whitespace is skipped, even if it has
                        // a description.
                        if (!string.IsNullOrEmpty(malzemeOzellikItem.CODE?.Trim()))
                        {
                            var charValModel = new Charval()
                            {
                                CHARCODEREF = model.LOGICALREF,
                                CODE = malzemeOzellikItem.CODE,
                                NAME = malzemeOzellikItem.NAME,
                                VALNO = valno++
                            };

                            db.Charval.Add(charValModel);
                            db.SaveChanges();
                        }
                    }

                    try
                    {
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        MessageBox.Show("Kayıt yapılamadı!.. " + ex.Message, "Dikkat");
                        return;
                    }
                }
            }
            #endregion

            #region Update
            else
            {
                using (DBEntities db = new DBEntities())
                {
                    var tran = db.Database.BeginTransaction();
                    // The header is loaded untracked and then marked Modified, so SaveChanges
                    // writes it back with the new code and name.
                    var dataItemC = db.Charcode.AsNoTracking().Where(x => x.LOGICALREF == charcoderef).FirstOrDefault();

                    dataItemC.CODE = tbCode.Text;
                    dataItemC.NAME = tbName.Text;

                    db.Entry(dataItemC).State = System.Data.Entity.EntityState.Modified;
                    db.SaveChanges();

                    // Delete phase: a row that had a stored value and whose code is now empty is
                    // deleted. The test does not trim, so a whitespace-only code is neither
                    // deleted here nor saved by the trimmed test below, and the stored value stays
                    // as it was.
                    var silinecekler = new List<MalzemeOzellik>();
                    foreach (var malzemeOzellikItem in MalzemeOzellikleriListesi)
                    {
                        if (malzemeOzellikItem.LOGICALREF != 0 && string.IsNullOrEmpty(malzemeOzellikItem.CODE))
                        {
                            var dataItemV = db.Charval.AsNoTracking().Where(x => x.LOGICALREF == malzemeOzellikItem.LOGICALREF).FirstOrDefault();
                            db.Entry(dataItemV).State = System.Data.Entity.EntityState.Deleted;
                            db.SaveChanges();
                            silinecekler.Add(malzemeOzellikItem);
                        }
                    }

                    //Silinenler listeden atılıyor
                    foreach (var silinecekItem in silinecekler)
                    {
                        // Removal happens after the loop because changing the BindingList while
                        // iterating over it would break the enumeration. The removed rows also
                        // vanish from the grid.
                        MalzemeOzellikleriListesi.Remove(silinecekItem);
                    }

                    // A newly added value takes the slot number of its grid row, so it loads back
                    // into the same row; an existing value keeps its stored VALNO here.
                    foreach (var malzemeOzellikItem in MalzemeOzellikleriListesi)
                    {
                        if (!string.IsNullOrEmpty(malzemeOzellikItem.CODE?.Trim()))
                        {
                            // A row whose key finds a stored Charval is updated in place. A row
                            // that finds none is inserted as a new value for this record.
                            var dataItemV = db.Charval.AsNoTracking().Where(x => x.LOGICALREF == malzemeOzellikItem.LOGICALREF).FirstOrDefault();
                            if (dataItemV != null)
                            {
                                dataItemV.CODE = malzemeOzellikItem.CODE;
                                dataItemV.NAME = malzemeOzellikItem.NAME;

                                db.Entry(dataItemV).State = System.Data.Entity.EntityState.Modified;
                                db.SaveChanges();
                            }
                            else
                            {
                                dataItemV = new Charval()
                                {
                                    CHARCODEREF = charcoderef,
                                    CODE = malzemeOzellikItem.CODE,
                                    NAME = malzemeOzellikItem.NAME,
                                    VALNO = malzemeOzellikItem.VALNO
                                };

                                // Setting the state to Added makes SaveChanges insert the value,
                                // just as Charval.Add would.
                                db.Entry(dataItemV).State = System.Data.Entity.EntityState.Added;
                                db.SaveChanges();
                            }
                        }
                    }

                    // If the commit fails, it rolls back, shows the error and returns, so
                    // DialogResult stays unset and the form stays open for another try.
                    try
                    {
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        MessageBox.Show("Kayıt yapılamadı!.. " + ex.Message, "Dikkat");
                        return;
                    }
                }
            }
            #endregion

            // Setting DialogResult closes a modal dialog and reports OK to the caller. This
            // happens only after the commit succeeded.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult. For a modal dialog, WinForms then reports
            // Cancel to the caller.
            this.Close();
        }
    }
}
