/*
 * Builds a fixed-size picker dialog. Each PostData entry gets one rounded button that shows its
 * Name and holds its Id in Tag. Pressing a button stores that Id in Result, sets DialogResult to
 * OK and closes the form. KAPAT only closes, so the caller should test for OK before reading
 * Result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TeldeBex.Models;

namespace TeldeBex
{
    /// <summary>
    /// Picker dialog with one large button per choice; a press closes it with OK and that choice's Id in
    /// Result.
    /// </summary>
    public class FormMultiButtonSelect : Form
    {
        /// <summary>
        /// Stays null unless a choice button was pressed, including when KAPAT closes the dialog.
        /// </summary>
        public int? Result;

        FlowLayoutPanel flpSecenekler = new FlowLayoutPanel();
        Panel altPanel = new Panel();
        Button btnKapat = new Button();
        Label lblBaslik = new Label();

        public FormMultiButtonSelect(List<PostData> data, string title)
        {
            Text = title;
            Width = 520;
            Height = 420;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = Color.White;
            Font = new Font("Segoe UI", 10);

            lblBaslik.Text = title;
            lblBaslik.Height = 50;
            lblBaslik.Dock = DockStyle.Top;
            lblBaslik.TextAlign = ContentAlignment.MiddleCenter;
            lblBaslik.Font = new Font("Segoe UI", 14, FontStyle.Bold);
            lblBaslik.BackColor = Color.FromArgb(45, 45, 48);
            lblBaslik.ForeColor = Color.White;

            flpSecenekler.Dock = DockStyle.Fill;
            flpSecenekler.AutoScroll = true;
            flpSecenekler.Padding = new Padding(10);

            // An empty list adds no buttons, leaving only KAPAT. Each button takes 235 px of width
            // with its 5 px margins, and extra rows scroll because AutoScroll is on.
            foreach (PostData item in data)
            {
                Button btn = new Button();
                btn.Text = item.Name;
                // The Id travels on the button itself, so the handler reads it from the sender
                // rather than from a captured loop variable.
                btn.Tag = item.Id;
                btn.Size = new Size(225, 70);
                btn.Margin = new Padding(5);
                btn.BackColor = Color.FromArgb(0, 120, 215);
                btn.ForeColor = Color.White;
                btn.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                btn.Cursor = Cursors.Hand;
                Utility.ButonuOvalYap(btn, 20);
                btn.Click += (s, e) =>
                {
                    // The unboxing cast succeeds only if Tag holds a boxed int.
                    Result = (int)((Button)s).Tag;
                    DialogResult = DialogResult.OK;
                    Close();
                };
                flpSecenekler.Controls.Add(btn);
            }

            altPanel.Dock = DockStyle.Bottom;
            altPanel.Height = 70;
            altPanel.BackColor = Color.WhiteSmoke;

            btnKapat.Text = "KAPAT";
            btnKapat.Size = new Size(180, 45);
            btnKapat.Location = new Point(320, 12);
            btnKapat.BackColor = Color.FromArgb(220, 53, 69);
            btnKapat.ForeColor = Color.White;
            btnKapat.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            btnKapat.Cursor = Cursors.Hand;
            Utility.ButonuOvalYap(btnKapat, 20);
            btnKapat.Click += (s, e) => Close();
            altPanel.Controls.Add(btnKapat);

            // The Fill panel is added first because docking lays out later-added controls first.
            // The top label and bottom panel then claim their edges, and the options panel gets
            // only the space between them.
            Controls.Add(flpSecenekler);
            Controls.Add(altPanel);
            Controls.Add(lblBaslik);
        }
    }
}
