using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataGridViewTextButton.DataGridViewElements
{
    /// <summary>
    /// A text column whose cells carry a "..." button at their right edge; a click on it calls
    /// ButtonClickHandler with the grid as sender, after the grid has made that cell current.
    /// </summary>
    public class DataGridViewTextButtonColumn : DataGridViewColumn
    {
        public DataGridViewTextButtonColumn() : base(new DataGridViewTextButtonCell())
        {
        }

        public EventHandler<TextButton.TextButtonEventArgs> ButtonClickHandler { get; set; }

        public override object Clone()
        {
            DataGridViewTextButtonColumn column = (DataGridViewTextButtonColumn)base.Clone();
            column.ButtonClickHandler = ButtonClickHandler;
            return column;
        }
    }

    /// <summary>
    /// An editable text cell that draws the "..." button over its right end and keeps it clear of the
    /// editing box.
    /// </summary>
    public class DataGridViewTextButtonCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (rowIndex >= 0)
                TextButton.Draw(graphics, TextButton.Bounds(cellBounds));
        }

        // PositionEditingControl rather than PositionEditingPanel: Mono's grid places the editing box here
        // and never asks for the panel.
        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle,
            bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            cellBounds.Width -= TextButton.Width;
            cellClip.Width = Math.Max(0, Math.Min(cellClip.Width, cellBounds.Width));
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.RowIndex < 0 || DataGridView == null)
                return;
            Rectangle cell = DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Rectangle button = TextButton.Bounds(new Rectangle(0, 0, cell.Width, cell.Height));
            if (e.Button == MouseButtons.Left && button.Contains(e.Location))
            {
                // The open edit is committed first, so it cannot write its old text over what the handler
                // puts into the row (Mono's grid commits an unchanged edit too).
                DataGridView.EndEdit();
                (OwningColumn as DataGridViewTextButtonColumn)?.ButtonClickHandler?.Invoke(DataGridView,
                    new TextButton.TextButtonEventArgs(e.RowIndex, e.ColumnIndex, Convert.ToString(Value)));
            }
        }
    }

    /// <summary>
    /// The "..." button of a DataGridViewTextButtonCell: where it sits in the cell, how it is drawn, and
    /// the arguments of its click.
    /// </summary>
    public static class TextButton
    {
        public const int Width = 24;

        public static Rectangle Bounds(Rectangle cellBounds)
        {
            return new Rectangle(cellBounds.Right - Width - 1, cellBounds.Top + 1, Width, Math.Max(0, cellBounds.Height - 3));
        }

        public static void Draw(Graphics graphics, Rectangle bounds)
        {
            ControlPaint.DrawButton(graphics, bounds, ButtonState.Normal);
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                graphics.DrawString("...", SystemFonts.DefaultFont, Brushes.Black, bounds, center);
        }

        public class TextButtonEventArgs : EventArgs
        {
            public TextButtonEventArgs(int rowIndex, int columnIndex, string text)
            {
                RowIndex = rowIndex;
                ColumnIndex = columnIndex;
                Text = text;
            }

            public int RowIndex { get; }
            public int ColumnIndex { get; }
            public string Text { get; }
        }
    }
}
