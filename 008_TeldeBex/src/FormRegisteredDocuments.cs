/*
 * Lists the stock slips with TRCODE 25 in a grid and lets the user set the selected slip's status
 * to "Gerçek". The refresh handler builds a DataTable whose text cells ("Gerçek"/"Öneri", "nr,
 * name") are read back by the command to check the row before it acts. The command checks the
 * row's status cells, the warehouse number parsed from a warehouse cell and a right, and then asks
 * for the action in a button dialog. It then sends a one-field update to the firm- and
 * period-specific STFICHE table and writes the new label into the grid cell. The command rereads
 * cbWhousTyp rather than remembering the direction the listing was built with.
 */
using TeldeBex.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TeldeBex
{
  public partial class FormRegisteredDocuments : Form
  {
    // The flow where the shipment comes first and the receiving side then makes the outgoing slip actual; nothing
    // in the program turns it on.
    private bool zeki = false;

    public FormRegisteredDocuments()
    {
      this.InitializeComponent();
    }

    private void FormRegisteredDocuments_Load(object sender, EventArgs e)
    {
      // Index 0 is read by both handlers as the incoming listing, so setting it here gives refresh
      // a direction before the user picks one.
      this.cbWhousTyp.SelectedIndex = 0;
    }

    /// <summary>
    /// Lists the warehouse transfer slips (STFICHE 25) coming into the user's warehouse (Malzeme Giriş) or going out
    /// of it (Malzeme Çıkış), all of them for a user without a warehouse; latest first. Warehouses show as "nr, name".
    /// </summary>
    private void btnRefresh_Click(object sender, EventArgs e)
    {
      // A UserWhnr of -1 skips the warehouse filter below, so every slip is listed.
      short whnr = (short) FormMain.userInfo.UserWhnr;
      short firmnr = (short) FormMain.globalParameters.Firmnr;
      bool giris = this.cbWhousTyp.SelectedIndex == 0;
      using (DBEntities db = new DBEntities())
      {
        // Names are loaded once, so the two lookups per row don't query the database; a duplicate
        // NR within the firm makes ToDictionary throw.
        Dictionary<short, string> ambarlar = db.L_Capiwhouse.AsNoTracking().Where(x => x.FIRMNR == firmnr).ToList().ToDictionary(x => x.NR, x => x.NAME);
        // A number without a name still shows as "5, ", and the command reads back the text before
        // the first comma as the warehouse number.
        Func<short, string> ambar = nr => nr + ", " + (ambarlar.ContainsKey(nr) ? ambarlar[nr] : "");
        IQueryable<Stfiche> fisler = db.Stfiche.AsNoTracking().Where(x => x.TRCODE == 25);
        // Incoming matches the destination, outgoing the source: with warehouse 3 and Malzeme
        // Çıkış, only slips with SOURCEINDEX 3 are listed.
        if (whnr != -1)
          fisler = giris ? fisler.Where(x => x.DESTINDEX == whnr) : fisler.Where(x => x.SOURCEINDEX == whnr);
        // a table, so the commands can set a row's new status in its cell
        DataTable table = new DataTable();
        // ID holds LOGICALREF and is cast back to int when updating, hence the typed column.
        table.Columns.Add("ID", typeof (int));
        table.Columns.Add("FISNO");
        table.Columns.Add("TARIH", typeof (DateTime));
        foreach (string column in new string[] { "CIKIS_AMBARI", "GIRIS_AMBARI", "CIKIS_DURUMU", "GIRIS_DURUMU", "SEVKDURUMU" })
          table.Columns.Add(column);
        table.Columns.Add("TUTAR", typeof (double));
        // LOGICALREF orders slips of the same date. Status 0 shows as Gerçek and any other value
        // as Öneri; DISPSTATUS 1 shows as Sevk Edildi, anything else as Sevk Edilmedi.
        foreach (Stfiche x in fisler.OrderByDescending(x => x.DATE_).ThenByDescending(x => x.LOGICALREF).ToList())
          table.Rows.Add(x.LOGICALREF, x.FICHENO, (object) x.DATE_ ?? DBNull.Value, ambar(x.SOURCEINDEX), ambar(x.DESTINDEX),
            x.STATUS == 0 ? "Gerçek" : "Öneri", x.DESTSTATUS == 0 ? "Gerçek" : "Öneri", x.DISPSTATUS == 1 ? "Sevk Edildi" : "Sevk Edilmedi", x.NETTOTAL);
        this.dataGridView1.DataSource = table;
      }
    }

    private void ambarDurumunuDeğişitrToolStripMenuItem_Click(object sender, EventArgs e)
    {
      int num1 = 0;
      int statusid = 0;
      // Also covers a grid that was never refreshed, since it then has no rows.
      if (this.dataGridView1.Rows.Count == 0)
        return;
      // Checks run in order, and only the first failing one shows its message.
      if (this.zeki)
      {
        if (this.cbWhousTyp.SelectedIndex != 0)
        {
          MessageBox.Show("Listeleme Şekli [Malzeme Giriş] olmalı!", "Dikkat");
        }
        else if (!((string) this.dataGridView1.CurrentRow.Cells["SEVKDURUMU"].Value).Contains("Sevk Edildi"))
        {
          MessageBox.Show("Belge Sevk Durumu [Sevk Edildi] olmalı !", "Dikkat");
        }
        else if (!((string) this.dataGridView1.CurrentRow.Cells["CIKIS_DURUMU"].Value).Contains("Öneri"))
        {
          MessageBox.Show("Belge durumu [Öneri] olmalı !", "Dikkat");
        }
        else if (FormMain.userInfo.UserWhnr != Convert.ToInt32(((string) this.dataGridView1.CurrentRow.Cells["GIRIS_AMBARI"].Value).Split(',')[0]))
        {
          MessageBox.Show("Ambarlar farklı !", "Dikkat");
        }
        else if (!FormMain.Rights(21, 0, false, FormMain.eRight.Pos))
        {
          MessageBox.Show("Yetkiniz bulunmuyor", "Dikkat");
        }
        else
        {
          // With a single entry the dialog only confirms or cancels; its Trcode 0 is the value
          // written, which the listing shows as Gerçek.
          List<PostData> postDataList1 = new List<PostData>()
          {
            new PostData()
            {
              Id = 1,
              Name = "Gerçek",
              Tag = null,
              Trcode = 0
            }
          };
          using (FormMultiButtonSelect multiButtonSelect = new FormMultiButtonSelect(postDataList1, "İşlem Seçiniz !"))
          {
            if (multiButtonSelect.ShowDialog(this) == DialogResult.OK)
            {
              statusid = multiButtonSelect.Result.Value;
              // First throws if the dialog returns an Id that is not in the list.
              num1 = postDataList1.Where(x => x.Id == statusid).First().Trcode;
            }
            else
              return;
          }
          int id = (int) this.dataGridView1.CurrentRow.Cells["ID"].Value;
          Dictionary<string, object> fields = new Dictionary<string, object>();
          fields.Add("STATUS", num1);
          // Firm 1 and period 1 give the table name LG_001_01_STFICHE.
          string str1 = FormMain.globalParameters.Firmnr.ToString().PadLeft(3, '0');
          string str2 = FormMain.globalParameters.PeriyodNr.ToString().PadLeft(2, '0');
          dynamic obj = Transfer.Update(id, fields, "LG_" + str1 + "_" + str2 + "_STFICHE");
          // Counts as success only when Message is "Successful" and Data is nonzero.
          if (obj != null && obj.Message == "Successful" && (int) obj.Data != 0)
          {
            // Only this cell changes and the rest of the row stays as loaded, hence the prompt to
            // refresh.
            this.dataGridView1.CurrentRow.Cells["CIKIS_DURUMU"].Value = postDataList1.Where(x => x.Id == statusid).First().Name;
            MessageBox.Show("İşlem başarılı !\r\nSayfayı yenileyiniz");
          }
          else
          {
            MessageBox.Show("Hata Oluştu !\r\n" + (obj != null ? obj.message : ""));
          }
        }
      }
      else
      {
        // Incoming updates and checks the destination side's cells, outgoing the source side's.
        string str1 = this.cbWhousTyp.SelectedIndex == 0 ? "GIRIS_DURUMU" : "CIKIS_DURUMU";
        string str2 = this.cbWhousTyp.SelectedIndex == 0 ? "GIRIS_AMBARI" : "CIKIS_AMBARI";
        if (this.cbWhousTyp.SelectedIndex == 0)
        {
          // Incoming requires the outgoing side to be Gerçek already and the incoming side still
          // Öneri, so the receiver confirms after the sender.
          if (!((string) this.dataGridView1.CurrentRow.Cells["CIKIS_DURUMU"].Value).Contains("Gerçek") || !((string) this.dataGridView1.CurrentRow.Cells["GIRIS_DURUMU"].Value).Contains("Öneri"))
          {
            MessageBox.Show("Belge çıkış durumu [Gerçek], giriş durumu [Öneri] olmalı !", "Dikkat");
            return;
          }
        }
        else if (!((string) this.dataGridView1.CurrentRow.Cells["CIKIS_DURUMU"].Value).Contains("Öneri") || !((string) this.dataGridView1.CurrentRow.Cells["GIRIS_DURUMU"].Value).Contains("Öneri"))
        {
          // Outgoing requires both sides still Öneri, so the sender confirms first.
          MessageBox.Show("Belge çıkış durumu [Öneri], giriş durumu [Öneri] olmalı !", "Dikkat");
          return;
        }
        // "3, MERKEZ" yields 3, which is compared with the user's warehouse; a non-numeric prefix
        // makes Convert throw.
        if (FormMain.userInfo.UserWhnr != Convert.ToInt32(((string) this.dataGridView1.CurrentRow.Cells[str2].Value).Split(',')[0]))
        {
          MessageBox.Show("Satış elemanının ambar numarasıyla seçilen ambar farklı !", "Dikkat");
        }
        else if (!FormMain.Rights(21, 0, false, FormMain.eRight.Pos))
        {
          MessageBox.Show("Yetkiniz bulunmuyor", "Dikkat");
        }
        else
        {
          List<PostData> postDataList1 = new List<PostData>()
          {
            new PostData()
            {
              Id = 1,
              Name = "Gerçek",
              Tag = null,
              Trcode = 0
            }
          };
          using (FormMultiButtonSelect multiButtonSelect = new FormMultiButtonSelect(postDataList1, "İşlem Seçiniz !"))
          {
            if (multiButtonSelect.ShowDialog(this) == DialogResult.OK)
            {
              statusid = multiButtonSelect.Result.Value;
              num1 = postDataList1.Where(x => x.Id == statusid).First().Trcode;
            }
            else
              return;
          }
          int id = (int) this.dataGridView1.CurrentRow.Cells["ID"].Value;
          Dictionary<string, object> fields = new Dictionary<string, object>();
          // These are the same fields that the listing shows as GIRIS_DURUMU and CIKIS_DURUMU.
          fields.Add(this.cbWhousTyp.SelectedIndex == 0 ? "DESTSTATUS" : "STATUS", num1);
          string str3 = FormMain.globalParameters.Firmnr.ToString().PadLeft(3, '0');
          string str4 = FormMain.globalParameters.PeriyodNr.ToString().PadLeft(2, '0');
          dynamic obj = Transfer.Update(id, fields, "LG_" + str3 + "_" + str4 + "_STFICHE");
          if (obj != null && obj.Message == "Successful" && (int) obj.Data != 0)
          {
            // Writes into the status cell picked by the listing direction, matching the field just
            // updated.
            this.dataGridView1.CurrentRow.Cells[str1].Value = postDataList1.Where(x => x.Id == statusid).First().Name;
            MessageBox.Show("İşlem başarılı !\r\nSayfayı yenileyiniz");
          }
          else
          {
            MessageBox.Show("Hata Oluştu !\r\n" + (obj != null ? obj.message : ""));
          }
        }
      }
    }
  }
}
