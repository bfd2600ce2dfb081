/*
 * Modal picker for one string. The caller fills Items before showing the form. Load copies the
 * items into the combo box and preselects the first one. The OK button stores the combo text in
 * Selected and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ParkApp_demo
{
    public partial class ComboForm : Form
    {
        public List<string> Items { get; set; }

        public string Selected { get; set; }

        public ComboForm()
        {
            InitializeComponent();
            AcceptButton = button1;
        }

        private void ComboForm_Load(object sender, EventArgs e)
        {
            foreach (var item in Items)
            {
                comboBox1.Items.Add(item);
            }
            comboBox1.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Selected = comboBox1.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
