using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TeldeBex
{
    /// <summary>
    /// The main window (Name "FormMain": screens find it in Application.OpenForms). Its static part
    /// holds the settings, the logged-in user and the rights every screen and DBEntities read; its
    /// menu opens the screens.
    /// </summary>
    public partial class FormMain : Form
    {
        public static GlobalParameters globalParameters = new GlobalParameters();
        public static UserInfo userInfo = new UserInfo();

        public enum eRight { Pos }

        public enum labelFunctions { GeniusPriceExport }

        private MenuStrip menuStrip1;

        public FormMain()
        {
            menuStrip1 = new MenuStrip();
            Name = "FormMain";
            Text = string.Format("TeldeBex - Firma {0:000} / Dönem {1:00} - {2}", globalParameters.Firmnr, globalParameters.PeriyodNr, globalParameters.UserName);
            ClientSize = new Size(1024, 640);
            StartPosition = FormStartPosition.CenterScreen;
            MainMenuStrip = menuStrip1;
            Controls.Add(menuStrip1);
            menuStrip1.Items.Add("XML'den Malzeme Aktarımı", null, (s, e) => new FormImportItemXml().Show());
            menuStrip1.Items.Add("Ayarlar", null, (s, e) => new FormSettings().Show());
            menuStrip1.Items.Add("Özellikler", null, (s, e) => new FormCharset().Show());
            menuStrip1.Items.Add("Hediye Çekleri", null, (s, e) => new FormGiftVoucher().Show());
            menuStrip1.Items.Add("Genius Aktarımı", null, (s, e) => new FormGeniusExport().Show());
            menuStrip1.Items.Add("Excel'den Malzeme Aktarımı", null, (s, e) => new FormImportExcell().Show());
            menuStrip1.Items.Add("Entegratör Ayarları", null, (s, e) => new FormIntegratorSetting().Show());
            menuStrip1.Items.Add("Gelen e-Faturalar", null, (s, e) => new FormIntegration().Show());
            menuStrip1.Items.Add("Giden e-Faturalar", null, (s, e) => new FormIntegrationSend().Show());
            menuStrip1.Items.Add("Kasa Raporu", null, (s, e) => new FormCashReportSmart().Show());
            menuStrip1.Items.Add("Kayıtlı Belgeler", null, (s, e) => new FormRegisteredDocuments().Show());
        }

        /// <summary>
        /// Whether the logged-in user holds right id (item) of the kind given: a row of the rights
        /// table (L_CAPIDRIGHT: TYP kind, OWNER user, ID, ITEM) grants it. With message set, a denial
        /// is also told to the user.
        /// </summary>
        public static bool Rights(int id, int item, bool message, eRight right)
        {
            short typ = (short)right, owner = userInfo.UserNr, rightId = (short)id, rightItem = (short)item;
            bool granted;
            using (DBEntities db = new DBEntities())
            {
                granted = db.L_Capidright.AsNoTracking().Any(x => x.TYP == typ && x.OWNER == owner && x.ID == rightId && x.ITEM == rightItem);
            }
            if (!granted && message)
                MessageBox.Show("Yetkiniz bulunmuyor", "Dikkat");
            return granted;
        }

        /// <summary>
        /// The item's sales price (PRCLIST: PTYPE 2, ACTIVE 0, in force today) of the given priority,
        /// valid for all divisions ("-1") or for the given division code; the latest one if several. Null when none.
        /// </summary>
        public Prclist PriceSelectSingle(int itemref, short labelFunction, short priority, string divisions)
        {
            DateTime today = DateTime.Today;
            using (DBEntities db = new DBEntities())
            {
                return (from p in db.Prclist.AsNoTracking()
                        join d in db.Prclstdiv.AsNoTracking() on p.LOGICALREF equals d.PARENTPRCREF
                        where p.CARDREF == itemref && p.PTYPE == 2 && p.ACTIVE == 0 && p.PRIORITY == priority
                              && (p.BEGDATE == null || p.BEGDATE <= today) && (p.ENDDATE == null || p.ENDDATE >= today)
                              && (d.DIVCODES == "-1" || d.DIVCODES.Contains(divisions))
                        orderby p.BEGDATE descending, p.LOGICALREF descending
                        select p).FirstOrDefault();
            }
        }
    }
}
