/*
 * Shows a product picker in a ToolStripDropDown at a point relative to a control: a search box
 * above a results grid. Each text change re-filters the supplied list by item code or by item
 * name, depending on a mode fixed at construction, and lists up to 100 matches. Enter or a
 * double-click resolves the current row back to its ProductFromGrid and raises ProductSelected;
 * the popup then closes, which raises PopupClosed. Show can be called repeatedly to refresh an
 * open popup, and throws after Dispose.
 */
using TeldeBex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TeldeBex.OtherForms
{
    public class ProductSearchPopup : IDisposable
    {
        private readonly ToolStripDropDown _dropDown;
        private readonly TextBox _txtSearch;
        private readonly DataGridView _dgvProducts;
        /// <summary>
        /// The full list searched on every keystroke; a null list becomes empty, so searches just
        /// find nothing.
        /// </summary>
        private readonly List<ProductFromGrid> _products;
        /// <summary>
        /// Decides which field is matched and which column is drawn bold; it cannot change after
        /// construction.
        /// </summary>
        private readonly bool _searchByCode;

        private bool _isDisposed;

        public bool IsDisposed => _isDisposed;

        /// <summary>
        /// Follows the dropdown's Opened and Closed events, not its Visible property.
        /// </summary>
        public bool IsOpen { get; private set; }

        public event Action<ProductFromGrid> ProductSelected;
        /// <summary>
        /// Raised on every close, whether by selection, Escape or auto-close; after a selection it
        /// comes after ProductSelected.
        /// </summary>
        public event Action PopupClosed;

        public ProductSearchPopup(List<ProductFromGrid> products, bool searchByCode)
        {
            _products = products ?? new List<ProductFromGrid>();
            _searchByCode = searchByCode;

            _txtSearch = new TextBox
            {
                Dock = DockStyle.Fill,
                Font = new Font("Segoe UI", 10F),
                Margin = Padding.Empty
            };

            // Profesyonel DataGrid
            _dgvProducts = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersVisible = false,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                EnableHeadersVisualStyles = false,
                RowTemplate = { Height = 28 },
                GridColor = Color.FromArgb(230, 230, 230),
                CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal
            };

            // Başlık stili
            _dgvProducts.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(240, 243, 247);
            _dgvProducts.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(45, 50, 60);
            _dgvProducts.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold);

            // Hücre stili
            _dgvProducts.DefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular);
            _dgvProducts.DefaultCellStyle.SelectionBackColor = Color.FromArgb(205, 225, 248);
            _dgvProducts.DefaultCellStyle.SelectionForeColor = Color.FromArgb(30, 40, 55);

            // Satır renkleri
            _dgvProducts.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 248, 252);
            _dgvProducts.RowsDefaultCellStyle.BackColor = Color.White;

            // Kolonlar
            _dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ITEMCODE",
                HeaderText = "Ürün Kodu",
                FillWeight = 30
            });

            _dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "ITEMNAME",
                HeaderText = "Açıklama",
                FillWeight = 50
            });

            _dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "STOCK",
                HeaderText = "Stok",
                FillWeight = 20,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Format = "N2",
                    Alignment = DataGridViewContentAlignment.MiddleRight
                }
            });

            // Stock is still filled in for every row but kept hidden.
            _dgvProducts.Columns["STOCK"].Visible = false;

            ApplySearchColumnStyle();

            // A fixed 600x320 panel with a 35px row for the search box and the rest for the grid;
            // the host copies this size because its AutoSize is off.
            var panel = new TableLayoutPanel
            {
                ColumnCount = 1,
                RowCount = 2,
                Size = new Size(600, 320),
                Padding = new Padding(5),
                BackColor = Color.White,
                Margin = Padding.Empty
            };

            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            panel.Controls.Add(_txtSearch, 0, 0);
            panel.Controls.Add(_dgvProducts, 0, 1);

            var host = new ToolStripControlHost(panel)
            {
                AutoSize = false,
                Size = panel.Size,
                Padding = Padding.Empty,
                Margin = Padding.Empty
            };

            // AutoClose lets the dropdown close when the user clicks elsewhere, and that close
            // raises Closed like any other.
            _dropDown = new ToolStripDropDown
            {
                AutoClose = true,
                Padding = Padding.Empty
            };

            _dropDown.Opened += (s, e) =>
            {
                IsOpen = true;
                // Focus goes to the search box with the caret at the end, so typing continues the
                // passed-in text.
                _txtSearch.Focus();
                _txtSearch.SelectionStart = _txtSearch.TextLength;
                _txtSearch.SelectionLength = 0;
            };

            _dropDown.Closed += (s, e) =>
            {
                IsOpen = false;
                PopupClosed?.Invoke();
            };

            _dropDown.Items.Add(host);

            _txtSearch.TextChanged += (s, e) => FilterProducts();

            _txtSearch.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    SelectCurrentProduct();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Down moves focus into the grid at the first row when there are results; the
                    // key is swallowed either way.
                    if (_dgvProducts.Rows.Count > 0)
                    {
                        _dgvProducts.Focus();
                        _dgvProducts.CurrentCell = _dgvProducts.Rows[0].Cells[0];
                        _dgvProducts.Rows[0].Selected = true;
                    }

                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    _dropDown.Close();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            };

            _dgvProducts.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    SelectCurrentProduct();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    _dropDown.Close();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            };

            _dgvProducts.CellDoubleClick += (s, e) =>
            {
                // RowIndex is -1 on the column header, so header double-clicks are ignored.
                if (e.RowIndex >= 0)
                {
                    _dgvProducts.CurrentCell = _dgvProducts.Rows[e.RowIndex].Cells[0];
                    SelectCurrentProduct();
                }
            };
        }

        /// <summary>
        /// Rebuilds the grid from scratch, so blank or whitespace-only text leaves it empty.
        /// Matching is a case-insensitive substring test: ordinal for codes and current-culture for
        /// names. For example, in code mode " ab " trims to "ab" and matches "XAB12".
        /// </summary>
        private void FilterProducts()
        {
            var searchText = _txtSearch.Text.Trim();

            _dgvProducts.Rows.Clear();

            if (searchText.Length < 1)
                return;

            IEnumerable<ProductFromGrid> query;

            if (_searchByCode)
            {
                query = _products.Where(x =>
                    (x.ITEMCODE ?? "")
                    .IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0);
            }
            else
            {
                query = _products.Where(x =>
                    (x.ITEMNAME ?? "")
                    .IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0);
            }

            // Only the first 100 matches in list order are shown. Values are added by position, so
            // they must keep the column order ITEMCODE, ITEMNAME, STOCK.
            foreach (var item in query.Take(100))
            {
                _dgvProducts.Rows.Add(
                    item.ITEMCODE,
                    item.ITEMNAME,
                    item.STOCK
                );
            }

            // Selecting the first row lets Enter in the search box pick the top match straight
            // away.
            if (_dgvProducts.Rows.Count > 0)
            {
                _dgvProducts.Rows[0].Selected = true;
                _dgvProducts.CurrentCell = _dgvProducts.Rows[0].Cells[0];
            }
        }

        /// <summary>
        /// The grid holds only copied values, so the product is found again by matching both code
        /// and name. If several products share that pair, the first one wins. If none matches,
        /// nothing is raised and the popup stays open.
        /// </summary>
        private void SelectCurrentProduct()
        {
            if (_dgvProducts.CurrentRow == null)
                return;

            var itemCode = Convert.ToString(
                _dgvProducts.CurrentRow.Cells["ITEMCODE"].Value) ?? "";

            var itemName = Convert.ToString(
                _dgvProducts.CurrentRow.Cells["ITEMNAME"].Value) ?? "";

            var selected = _products.FirstOrDefault(x =>
                string.Equals(x.ITEMCODE, itemCode, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(x.ITEMNAME, itemName, StringComparison.CurrentCultureIgnoreCase));

            if (selected == null)
                return;

            ProductSelected?.Invoke(selected);
            _dropDown.Close();
        }

        /// <summary>
        /// Assigning Text raises TextChanged only when the text differs, so FilterProducts is also
        /// called directly to refresh the results when the same text comes again. The dropdown is
        /// shown only when hidden, so calling this on an open popup just updates its search and
        /// results.
        /// </summary>
        public void Show(Control control, Point location, string searchText = "")
        {
            if (_isDisposed)
                throw new ObjectDisposedException(nameof(ProductSearchPopup));

            _txtSearch.Text = searchText ?? "";
            FilterProducts();

            if (!_dropDown.Visible)
                _dropDown.Show(control, location);

            _txtSearch.Focus();
            _txtSearch.SelectionStart = _txtSearch.TextLength;
            _txtSearch.SelectionLength = 0;
        }
        /// <summary>
        /// Bolds the column the search matches against and leaves the other one regular.
        /// </summary>
        private void ApplySearchColumnStyle()
        {
            var normalFont = new Font("Segoe UI", 9F, FontStyle.Regular);
            var boldFont = new Font("Segoe UI", 9F, FontStyle.Bold);

            _dgvProducts.Columns["ITEMCODE"].DefaultCellStyle.Font =
                _searchByCode ? boldFont : normalFont;

            _dgvProducts.Columns["ITEMNAME"].DefaultCellStyle.Font =
                _searchByCode ? normalFont : boldFont;
        }
        /// <summary>
        /// Repeat calls do nothing; once the flag is set, Show throws ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
                return;

            _isDisposed = true;
            _dropDown.Dispose();
        }
    }
}
