/*
 * Marks the stock document in the grid's current row as shipped by writing a new DISPSTATUS value
 * through Transfer.Update. Which status rule applies depends on the zeki flag. Either way, the
 * row's status text is checked first, then the user's right, then a one-option selection dialog.
 * The chosen option's Trcode is written to the firm- and period-specific STFICHE table.
 */
using TeldeBex.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Transactions;
using System.Drawing.Drawing2D;
using System.Media;

namespace TeldeBex
{
    public partial class FormRegisteredDocuments : Form
    {
		/// <summary>
		/// Both branches run the same rights check, dialog, update and result handling; only the
		/// row checks before them differ.
		/// </summary>
		private void sevkEdildiyapToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// With an empty grid there is no row to act on.
			if (dataGridView1.Rows.Count == 0)
				return;

            // In this mode only proposal (Öneri) documents qualify, and only in the material-issue
            // listing.
            if (zeki) //zeki true ise
            {
                // Index 1 of cbWhousTyp is the listing mode the warning message calls Malzeme
                // Çıkış.
                if (cbWhousTyp.SelectedIndex != 1)
                {
                    MessageBox.Show("Listeleme Şekli [Malzeme Çıkış] olmalı!", "Dikkat");
                    return;
                }

                // Contains is a substring match, so any status text holding "Öneri" passes.
                if (!((string)dataGridView1.CurrentRow.Cells["CIKIS_DURUMU"].Value).Contains("Öneri"))
                {
                    MessageBox.Show("Belge durumu Öneri olmalı !", "Dikkat");
                    return;
                }

                if (!FormMain.Rights(23, 0, false, FormMain.eRight.Pos))
                {
                    MessageBox.Show("Yetkiniz bulunmuyor", "Dikkat");
                    return;
                }

                int tip = 0;
                int statusid = 0;
                // Only one option is offered; its Id 1 maps to Trcode 1, the value written to
                // DISPSTATUS.
                List<PostData> sourceCollection = new List<PostData>() { 
                new PostData {Id = 1,  Name = "Sevk Edildi", Tag= null, Trcode = 1} 
                };

                using (FormMultiButtonSelect frm = new FormMultiButtonSelect(sourceCollection, "İşlem Seçiniz !"))
                {
                    // Cancelling the dialog leaves the document untouched.
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    { 
                        statusid = frm.Result.Value;
                        // The selected Id is looked up to get its Trcode, so choosing "Sevk
                        // Edildi" gives tip = 1.
                        tip = sourceCollection.Where(x=>x.Id == statusid).First().Trcode;
                    }
                    else
                        return;
                }

                var id = (int)dataGridView1.CurrentRow.Cells["ID"].Value;

                Dictionary<string, object> fields = new Dictionary<string, object>() {
                    {"DISPSTATUS", tip}
                    };
                // The table name is zero-padded: Firmnr 5 and PeriyodNr 1 give LG_005_01_STFICHE.
                dynamic uwr = Transfer.Update(id, fields, $"LG_{FormMain.globalParameters.Firmnr.ToString().PadLeft(3, '0')}_{FormMain.globalParameters.PeriyodNr.ToString().PadLeft(2, '0')}_STFICHE");

                // All three must hold: a result came back, its Message is "Successful", and Data
                // cast to int is nonzero.
                if (uwr != null && uwr.Message == "Successful" && (int)uwr.Data != 0)
                {
                    // The grid is not reloaded here, so the user is told to refresh it.
                    MessageBox.Show("İşlem başarılı !\r\nSayfayı yenileyiniz");
                    return; 
                }

                // This line is also reached when uwr is null, and then no message is appended.
                MessageBox.Show("Hata Oluştu !\r\n" + (uwr == null ? "" : uwr.Message));
            }
            else
            {
                // Outside zeki mode, both the issue and receipt statuses must contain "Gerçek"
                // (real, not proposal).
                if (!((string)dataGridView1.CurrentRow.Cells["CIKIS_DURUMU"].Value).Contains("Gerçek") ||
                   !((string)dataGridView1.CurrentRow.Cells["GIRIS_DURUMU"].Value).Contains("Gerçek"))
                {
                    MessageBox.Show("Belge çıkış durumu [Gerçek], giriş durumu [Gerçek] olmalı !", "Dikkat");
                    return;
                }

                // This prevents re-shipping a document already marked as shipped.
                if (!((string)dataGridView1.CurrentRow.Cells["SEVKDURUMU"].Value).Contains("Sevk Edilmedi"))
                {
                    MessageBox.Show("Belge Sevk Durumu [Sevk Edilmedi] olmalı !", "Dikkat");
                    return;
                }

                if (!FormMain.Rights(23, 0, false, FormMain.eRight.Pos))
                {
                    MessageBox.Show("Yetkiniz bulunmuyor", "Dikkat");
                    return;
                }

                int tip = 0;
                int statusid = 0;
                List<PostData> sourceCollection = new List<PostData>() {
                new PostData {Id = 1,  Name = "Sevk Edildi", Tag= null, Trcode = 1}
                };

                using (FormMultiButtonSelect frm = new FormMultiButtonSelect(sourceCollection, "İşlem Seçiniz !"))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        statusid = frm.Result.Value;
                        // Same Id-to-Trcode lookup as above, giving tip = 1.
                        tip = sourceCollection.Where(x => x.Id == statusid).First().Trcode;
                    }
                    else
                        return;
                }

                var id = (int)dataGridView1.CurrentRow.Cells["ID"].Value;
                Dictionary<string, object> fields = new Dictionary<string, object>() {
                {"DISPSTATUS", tip}
                };
                dynamic uwr = Transfer.Update(id, fields, $"LG_{FormMain.globalParameters.Firmnr.ToString().PadLeft(3, '0')}_{FormMain.globalParameters.PeriyodNr.ToString().PadLeft(2, '0')}_STFICHE");

                if (uwr != null && uwr.Message == "Successful" && (int)uwr.Data != 0)
                {
                    MessageBox.Show("İşlem başarılı !\r\nSayfayı yenileyiniz");
                    return;
                }

                // Any failure condition from the check above ends here, with the service message
                // when one exists.
                MessageBox.Show("Hata Oluştu !\r\n" + (uwr == null ? "" : uwr.Message));
            }
        }
	}
}
