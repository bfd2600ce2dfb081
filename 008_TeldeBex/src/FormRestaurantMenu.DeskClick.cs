/*
 * Handles a click on a restaurant table button whose Tag carries that table's record, and acts
 * according to which function button is highlighted. With no function button highlighted, the
 * click picks the table: it locks the row in BS_EXPRESS_DESKS and closes the form with
 * DialogResult.OK and the record in Result. Otherwise fnButton chooses between showing info,
 * reopening a paid table, reserving, merging two tables or unlocking. Each database change goes
 * through Transfer.Update. A reply counts as success only when it is non-null, its Message is
 * "Successful" and its Data is nonzero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace TeldeBex
{
    public partial class FormRestaurantMenu : Form
    {
        private void btnDesk_Click(object sender, EventArgs e)
        {
            // Buttons without a Tag carry no table record and are ignored, so nothing below runs,
            // including re-enabling the timer.
            if (((Control)sender).Tag != null)
            {
                // A white function button means its mode is off, so all five being white means
                // plain selection mode.
                if (btnDeskInfo.BackColor == Color.White && btnRezervation.BackColor == Color.White && btnDeskOpen.BackColor == Color.White && btnDeskMerge.BackColor == Color.White && btnLockOpen.BackColor == Color.White)
                {
                    // Result is set before the checks below, so it holds the clicked table even
                    // when the selection is then refused.
                    Result = ((Control)sender).Tag;
                    // When desckSelect is on, only a white (empty) table can be chosen, and any
                    // other colour is treated as occupied.
                    if (desckSelect && ((Control)sender).BackColor != Color.White)
                    {
                        MessageBox.Show("Masa dolu, boş masa seçiniz !", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (((dynamic)((Control)sender).Tag).LOCKED == null || (short)((dynamic)((Control)sender).Tag).LOCKED == 0)
                    {
                        // The refresh timer is stopped before locking so a reload does not replace
                        // the table buttons while the form is closing; on failure it is turned
                        // back on.
                        timer1.Enabled = false;
                        // A LOCKED value of null or 0 counts as unlocked. Setting it to 1 marks
                        // the table as taken by this selection before the form closes.
                        dynamic obj = Transfer.Update((int)((dynamic)((Control)sender).Tag).LOGICALREF, new Dictionary<string, object> { { "LOCKED", 1 } }, "BS_EXPRESS_DESKS");

                        // For example, a reply with Message "Successful" but Data 0 still falls to
                        // the error branch.
                        if (obj != null && obj.Message == "Successful" && (int)obj.Data != 0)
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        else
                        {
                            MessageBox.Show("Bir sorun oluştu, tekrar deneyiniz !", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            timer1.Enabled = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Masa Kilitli !", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // Returning here skips both the mode handling and the timer line at the end,
                    // so on success the timer stays off while the form closes.
                    return;
                }
                else if (fnButton == btnDeskInfo)
                {
                    // Info mode only shows the table's details. The mode is switched off after the
                    // branch chain.
                    desksInfo((dynamic)((Control)sender).Tag);
                }
                else if (fnButton == btnDeskOpen)
                {
                    // Only red tables are reopened. Setting ACCOUNTRECEIVED to 0 turns the button
                    // orange, and the Tag is changed only after the server accepts the update, so
                    // the button matches the stored row.
                    if (((Control)sender).BackColor == Color.Red)
                    {
                        dynamic obj = Transfer.Update((int)((dynamic)((Control)sender).Tag).LOGICALREF, new Dictionary<string, object> { { "ACCOUNTRECEIVED", 0 } }, "BS_EXPRESS_DESKS");

                        if (obj != null && obj.Message == "Successful" && (int)obj.Data != 0)
                        {
                            ((dynamic)((Control)sender).Tag).ACCOUNTRECEIVED = 0;
                            ((Control)sender).BackColor = Color.Orange;
                        }
                        else
                        {
                            MessageBox.Show("Bir sorun oluştu, tekrar deneyiniz !", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else if (fnButton == btnRezervation)
                {
                    // The reservation form receives the table record. Its own result, not the Tag,
                    // becomes Result when the table is white.
                    using (FormRezervation f = new FormRezervation((dynamic)((Control)sender).Tag))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            // The colour check runs after the dialog closes, so a reservation
                            // entered for an occupied table is not returned and the form stays
                            // open.
                            if (((Control)sender).BackColor != Color.White)
                            {
                                MessageBox.Show("Masa dolu, boş masa seçiniz !", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                Result = f.result;
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                    }
                }
                else if (fnButton == btnDeskMerge)
                {
                    // Merge takes two clicks: the first stores the source table and prompts for
                    // the target, and the second performs the merge.
                    if (sourceDeskInfo == null)
                    {
                        sourceDeskInfo = ((Control)sender).Tag;
                        tbMessage.Text = "[Hedef Masa]'yı seçiniz !";
                    }
                    else if ((int)sourceDeskInfo.LOGICALREF != (int)((dynamic)((Control)sender).Tag).LOGICALREF)   // Birleştirilecek masa seçildi
                    {
                        targetDeskInfo = ((Control)sender).Tag;         // Hedef masa atandı
                        // dyn is rebuilt for each merge and filled from the source data first,
                        // then the target data. Each BDATA is Base64 text that is decoded before
                        // JSON parsing.
                        dyn = new List<dynamic>();
                        addTransactions(JsonConvert.DeserializeObject(Utility.Base64Decode(sourceDeskInfo.BDATA.ToString())));
                        addTransactions(JsonConvert.DeserializeObject(Utility.Base64Decode(targetDeskInfo.BDATA.ToString())));

                        var deskInfo = new Dictionary<string, object>();
                        // The merged BDATA is written in the same form it is read: JSON with a
                        // TRANSACTION array, UTF-8 encoded and then Base64.
                        deskInfo.Add("TRANSACTION", dyn);

                        if (dyn.Count > 0)      // Hedef masa array 0'dan fazla nesneye sahip ise boş değildir !
                        {
                            // The server is checked before any write, so neither table changes
                            // when it is unreachable. This return keeps merge mode and the chosen
                            // source.
                            if (!Transfer.serverIsRunning())
                            {
                                tbMessage.Text = "Sunucuya erişilemiyor, tekrar deneyiniz !";
                                return;
                            }

                            int targetDesk = (int)targetDeskInfo.LOGICALREF;      // Hedef masa logicalref

                            var h = new Dictionary<string, object>();
                            h.Add("BDATA", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(deskInfo))));
                            // The target is written first, and the source is cleared only after
                            // that write succeeds, so a failed target write leaves both tables'
                            // data as they were.
                            dynamic targetResult = Transfer.Update(targetDesk, h, "BS_EXPRESS_DESKS");
                            if (!(targetResult != null && targetResult.Message == "Successful" && (int)targetResult.Data != 0))
                            {
                                tbMessage.Text = "Bir sorun oluştu, tekrar deneyiniz !";
                                return;
                            }

                            // Birleştirilecek masayı boşalt ve kapat
                            Transfer.Update((int)sourceDeskInfo.LOGICALREF, new Dictionary<string, object>
                            {
                                { "BDATA", DBNull.Value },
                                { "ACCOUNTRECEIVED", (short)0 },
                                { "GENEXP1", string.Empty },
                                { "CLIENTREF", 0 },
                                { "DATE_", DBNull.Value },
                                { "FORHOWMANYPERSON", (short)0 },
                                { "SALESMANREF", 0 },
                                { "ACTIVE", (short)0 }
                            }, "BS_EXPRESS_DESKS");

                            tbMessage.Text = "[Masa Birleştirme] tamam !";
                        }
                        // Whether or not anything was merged, merge mode is turned off and the
                        // table buttons are reloaded through btnRefresh_Click.
                        fnButton.BackColor = Color.White;
                        tbMessage.Visible = false;
                        sourceDeskInfo = null;
                        sourceDeskInfo = null;
                        btnRefresh_Click(null, null);
                    }
                    else
                    {
                        // Clicking the source table again leaves sourceDeskInfo set, so the user
                        // is still expected to pick a different target.
                        tbMessage.Text = "[Birleştirilecek Masa]  ile [Hedef Masa] farklı olmalı !";
                    }
                }
                else if (fnButton == btnLockOpen)
                {
                    // Unlock mode clears LOCKED on whatever table is clicked, and mirrors the
                    // change into the Tag only on success.
                    dynamic obj = Transfer.Update((int)((dynamic)((Control)sender).Tag).LOGICALREF, new Dictionary<string, object> { { "LOCKED", 0 } }, "BS_EXPRESS_DESKS");

                    if (obj != null && obj.Message == "Successful" && (int)obj.Data != 0)
                    {
                        ((dynamic)((Control)sender).Tag).LOCKED = 0;
                    }
                    else
                    {
                        MessageBox.Show("Bir sorun oluştu, tekrar deneyiniz !", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                // Merge is left out here because it must stay active between its two clicks, and
                // it turns itself off when done.
                if (fnButton == btnDeskInfo || fnButton == btnRezervation || fnButton == btnDeskOpen || fnButton == btnLockOpen)
                {
                    fnButton.BackColor = Color.White;
                }

                // Re-enables the timer that selection mode stops before locking a table.
                timer1.Enabled = true;
            }
        }
    }
}
