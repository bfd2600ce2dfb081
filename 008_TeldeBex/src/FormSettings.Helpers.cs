using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml;
namespace TeldeBex
{
    public partial class FormSettings : Form
    {
        #region VeritabanıAyarı

        #endregion

        #region DenemeSüresiVeLisans

        #endregion

        #region PaketProgramGetir

        #endregion

        #region VardiyaSistem
        private Control FindControlByName(string name)
        {
            // Searches child controls recursively; with no match the array is empty and indexing
            // it throws.
            var arr = this.Controls.Find(name, true);
            return arr[0];
        }
        #endregion
        #region VardiyaSistemUI
        private void vardiyaTuruDegisti(object sender, EventArgs e)
        {
            // Combo text'i tam “KLASİK” mi kontrol et
            bool isK = string.Equals(
                (cbVardiyaSistemTuru.Text ?? "").Trim(),
                "KLASİK",
                StringComparison.OrdinalIgnoreCase);

            // Exactly one of the two shift panels is visible; any text other than "KLASİK",
            // including empty, shows the new panel.
            gbVardiyaKlasik.Visible = isK;
            gbVardiyaYeni.Visible = !isK;
        }
        #endregion

        #region BildirimEkranı

        #endregion

        #region Posek

        #endregion

        #region Guncelleme

        #region Yeniden_Başlat

        private static void RestartApp(int pid, string applicationName)
        {
            // wait for parent to exit
            try
            {
                // Waits at most three seconds; if the old process is still running after that, the
                // new one is started anyway.
                Process.GetProcessById(pid).WaitForExit(3000);
            }
            catch (ArgumentException) { /* already exited */ }

            // An ArgumentException above means no process has that id, taken as already exited, so
            // the restart still runs.
            Process.Start(applicationName, "");
        }
        #endregion

        #region TemaRenk


        #endregion

        #region Hesap Bilgileri

        #endregion

        #region Yedekleme


        #endregion

        #region DiğerMetotlar
        /// <summary>
        /// The XML stores "TRUE"/"FALSE" and the combo shows "EVET"/"HAYIR"; both directions use
        /// Contains, so any text holding the marker counts as true and anything else as false.
        /// </summary>
        private void iconmenu(bool Loading = true)
        {
            var xDoc = new XmlDocument();
            xDoc.Load("IconMenu.xml");
            var Settings = xDoc.SelectSingleNode("/heads/settings");
            // When the settings node is absent, an empty settings/priceview pair is created under
            // /heads, so a load then shows "HAYIR"; the file is only written back when saving.
            if (Settings == null)
            {
                Settings = xDoc.SelectSingleNode("/heads");
                var Node = xDoc.CreateElement("settings");
                Settings.AppendChild(Node);
                Settings = xDoc.SelectSingleNode("/heads/settings");
                Node = xDoc.CreateElement("priceview");
                Settings.AppendChild(Node);
                Settings = xDoc.SelectSingleNode("/heads/settings");
            }

            if (Loading)
            {
                cbPriceView.Text = Settings["priceview"].InnerText.Contains("TRUE") ? "EVET" : "HAYIR";
            }
            else
            {
                Settings["priceview"].InnerText = cbPriceView.Text.Contains("EVET") ? "TRUE" : "FALSE";
                xDoc.Save("IconMenu.xml");
            }
        }

        /// <summary>
        /// The settings file (XmlClass) and its document, loaded in the constructor and written by
        /// btnSave_Click; visible is false when the screen opens without the scale port and type.
        /// </summary>
        private TeldeBex.Variables.XmlClass xmlClass;
        private XmlDocument xmlDocument;
        private bool visible;

        /// <summary>
        /// Sets the text of the node's child element name, adding the element when it is missing.
        /// </summary>
        private void SetOrUpdateChild(XmlDocument document, XmlNode parent, string name, string value)
        {
            XmlNode child = parent[name];
            if (child == null)
            {
                child = document.CreateElement(name);
                parent.AppendChild(child);
            }
            child.InnerText = value;
        }

        /// <summary>
        /// Called first by btnSave_Click. Its body and the controls it worked on are not in the
        /// repository, and no setting the screen holds waits on it, so it does nothing.
        /// </summary>
        private void mini()
        {
        }

        /// <summary>
        /// Called last by btnSave_Click, to save the payment fields to be warned about. The controls
        /// that held them are not in the repository, so there is nothing for it to save.
        /// </summary>
        private void kaydetOdemeUyarilacakAlan()
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
    #endregion
}
