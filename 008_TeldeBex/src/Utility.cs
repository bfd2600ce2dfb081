using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using QRCoder;

namespace TeldeBex
{
    /// <summary>
    /// Shared screen helpers: fonts, grid columns, read-only entry panels, rounded controls, and the
    /// gift-voucher coupon.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Gives the control, and each control inside it still in the old size, the font fontName at
        /// newSize (the designer's 8,25 pt becomes 10 pt).
        /// </summary>
        public static void reSize(Control control, float newSize, float oldSize, string fontName, FontStyle style)
        {
            control.Font = new Font(fontName, newSize, style);
            reSizeChildren(control, newSize, oldSize, fontName, style);
        }

        private static void reSizeChildren(Control parent, float newSize, float oldSize, string fontName, FontStyle style)
        {
            foreach (Control child in parent.Controls)
            {
                // A child that follows its parent's font already has the new one.
                if (child.Font.Size == oldSize)
                    child.Font = new Font(fontName, newSize, style);
                reSizeChildren(child, newSize, oldSize, fontName, style);
            }
        }

        /// <summary>
        /// Adds a text column bound to the property of the same name. In a Fill column the width is its
        /// share of the free space.
        /// </summary>
        public static void AddTextColumn(DataGridView grid, string name, string headerText, DataGridViewAutoSizeColumnMode autoSizeMode, int? width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn
            {
                Name = name,
                HeaderText = headerText,
                DataPropertyName = name,
                AutoSizeMode = autoSizeMode
            };
            if (width.HasValue)
            {
                column.Width = width.Value;
                if (autoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
                    column.FillWeight = width.Value;
            }
            grid.Columns.Add(column);
        }

        /// <summary>
        /// Locks or unlocks the entry fields of a panel: text boxes become read-only, pickers and check
        /// boxes disabled. Labels and buttons are left to the screen.
        /// </summary>
        public static void SetPanelControlsReadOnly(Panel panel, bool readOnly)
        {
            foreach (Control control in panel.Controls)
            {
                if (control is TextBoxBase textBox)
                    textBox.ReadOnly = readOnly;
                else if (control is ComboBox || control is DateTimePicker || control is NumericUpDown || control is CheckBox)
                    control.Enabled = !readOnly;
            }
        }

        public static void PanelOvalYap(Panel panel, int yaricap)
        {
            OvalYap(panel, yaricap);
        }

        public static void GroupBoxOvalYap(GroupBox groupBox, int yaricap)
        {
            OvalYap(groupBox, yaricap);
        }

        public static void ButonuOvalYap(Button btn, int yaricap)
        {
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            OvalYap(btn, yaricap);
        }

        /// <summary>
        /// Clips the control to a rounded rectangle with corner arcs of yaricap by yaricap, from its
        /// current size.
        /// </summary>
        private static void OvalYap(Control control, int yaricap)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, yaricap, yaricap, 180, 90);
            path.AddArc(control.Width - yaricap, 0, yaricap, yaricap, 270, 90);
            path.AddArc(control.Width - yaricap, control.Height - yaricap, yaricap, yaricap, 0, 90);
            path.AddArc(0, control.Height - yaricap, yaricap, yaricap, 90, 90);
            path.CloseFigure();
            control.Region = new Region(path);
        }

        public static string Base64Decode(string base64EncodedData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64EncodedData));
        }

        /// <summary>
        /// The gift-voucher coupon (Guid, Total, BeginDate, EndDate, Telnr1, Explain of data) with the
        /// code as a QR code: printed on the default printer, or shown in the print preview when print
        /// is false.
        /// </summary>
        public static void CouponPrint(bool print, JObject data)
        {
            using (PrintDocument document = new PrintDocument())
            {
                document.DocumentName = "Hediye Çeki";
                // Mono's printer Graphics keeps only the first string drawn into a rectangle: the coupon is drawn on a
                // bitmap, three pixels to the page's hundredth of an inch, and the page prints that image.
                document.PrintPage += (s, e) =>
                {
                    using (Bitmap coupon = new Bitmap(840, 1200))
                    {
                        using (Graphics g = Graphics.FromImage(coupon))
                        {
                            g.Clear(Color.White);
                            g.ScaleTransform(3, 3);
                            CouponDraw(g, data);
                        }
                        e.Graphics.DrawImage(coupon, 0, 0, 280, 400);
                    }
                };
                try
                {
                    if (print)
                        document.Print();
                    else
                        using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = document, Width = 800, Height = 900 })
                            preview.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Hediye çeki yazdırılamadı: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Draws the coupon 280 units (hundredths of an inch) wide from the top left, as on a receipt.
        /// </summary>
        private static void CouponDraw(Graphics g, JObject data)
        {
            CultureInfo tr = CultureInfo.GetCultureInfo("tr-TR");
            string guid = (string)data["Guid"] ?? "";
            DateTime? begin = (DateTime?)data["BeginDate"];
            DateTime? end = (DateTime?)data["EndDate"];
            double? total = (double?)data["Total"];

            using (Font title = new Font("Segoe UI", 14, FontStyle.Bold))
            using (Font big = new Font("Segoe UI", 12, FontStyle.Bold))
            using (Font normal = new Font("Segoe UI", 9))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                float width = 280, y = 10;
                g.DrawString("HEDİYE ÇEKİ", title, Brushes.Black, new RectangleF(0, y, width, 30), center);
                y += 35;
                if (!string.IsNullOrEmpty((string)data["Explain"]))
                {
                    g.DrawString((string)data["Explain"], normal, Brushes.Black, new RectangleF(0, y, width, 40), center);
                    y += 40;
                }
                g.DrawString((total ?? 0).ToString("N2", tr) + " TL", big, Brushes.Black, new RectangleF(0, y, width, 25), center);
                y += 30;
                g.DrawString("Geçerlilik: " + begin?.ToString("dd.MM.yyyy", tr) + " - " + end?.ToString("dd.MM.yyyy", tr), normal, Brushes.Black, new RectangleF(0, y, width, 20), center);
                y += 20;
                if (!string.IsNullOrEmpty((string)data["Telnr1"]))
                {
                    g.DrawString("Tel: " + (string)data["Telnr1"], normal, Brushes.Black, new RectangleF(0, y, width, 20), center);
                    y += 20;
                }
                using (QRCodeGenerator generator = new QRCodeGenerator())
                using (QRCodeData qr = generator.CreateQrCode(guid, QRCodeGenerator.ECCLevel.M))
                using (MemoryStream png = new MemoryStream(new PngByteQRCode(qr).GetGraphic(10)))
                using (Image image = Image.FromStream(png))
                    g.DrawImage(image, (width - 160) / 2, y + 5, 160, 160);
                y += 170;
                g.DrawString(guid, normal, Brushes.Black, new RectangleF(0, y, width, 35), center);
            }
        }
    }
}
