// Stand-in for Jacksonsoft's WaitWindow library (no registry serves it): the members FormImportExcell calls.
// Show runs the work on a background thread while a small modal window shows its message, which the work may
// change through e.Window.Message; it returns when the work ends and passes on what the work threw.
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Jacksonsoft
{
    public delegate void WaitWindowWorkerHandler(object sender, WaitWindowEventArgs e);

    public class WaitWindowEventArgs : EventArgs
    {
        public WaitWindowEventArgs(WaitWindow window)
        {
            Window = window;
        }

        public WaitWindow Window { get; }
    }

    public class WaitWindow
    {
        private readonly Form form;
        private readonly Label label;

        private WaitWindow(string message)
        {
            label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = message };
            form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedSingle,
                ControlBox = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(320, 80),
                Text = "Lütfen bekleyiniz"
            };
            form.Controls.Add(label);
        }

        /// <summary>The text the window shows; it may be set from the work's thread.</summary>
        public string Message
        {
            get { return label.Text; }
            set
            {
                if (form.IsHandleCreated)
                    form.BeginInvoke(new Action(() => label.Text = value));
                else
                    label.Text = value;
            }
        }

        public static void Show(Action<WaitWindowEventArgs> worker, string message)
        {
            Show((sender, e) => worker(e), message);
        }

        public static void Show(WaitWindowWorkerHandler worker, string message)
        {
            var window = new WaitWindow(message);
            ExceptionDispatchInfo error = null;
            window.form.Shown += (s, e) => new Thread(() =>
            {
                try
                {
                    worker(window, new WaitWindowEventArgs(window));
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
                window.form.BeginInvoke(new Action(window.form.Close));
            }) { IsBackground = true }.Start();
            using (window.form)
                window.form.ShowDialog();
            error?.Throw();
        }
    }
}
