/*
 * Swaps ordinary WinForms buttons for KeyboardButton copies and back, walking a control tree
 * recursively and skipping buttons and containers whose names start with given prefixes (compared
 * case-insensitively). ConvertAllButtons and RestoreAllButtons do the walking, and each hands
 * single controls to a private worker that swaps one control in its container at the same child
 * index. When a button is converted, the original is removed from the form but kept in a weak
 * table keyed by its replacement, so restoring can put back the same Button instance.
 * FindKeyboardButton looks up a converted button by name anywhere under a root.
 */
namespace TeldeBex
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public static class UIHelper
    {
        // Simpan mapping KeyboardButton -> Button asli agar bisa restore tepat target
        private static readonly ConditionalWeakTable<Control, Button> OriginalButtons = new ConditionalWeakTable<Control, Button>();

        // Konversi & Restore (rekursif + exclude prefix + exclude container)
        public static void ConvertAllButtons(Control target,
            string[] excludePrefixes = null,
            string[] excludeContainerPrefixes = null)
        {
            if (target == null) return;

            // A Button passed in directly is swapped within its parent; without a parent there is
            // no collection to swap it in, so nothing happens.
            if (target is Button btnDirect && !(target is KeyboardButton))
            {
                if (btnDirect.Parent != null)
                    ConvertSingleInsideContainer(btnDirect.Parent, btnDirect,
                        excludePrefixes, null);
                return;
            }

            // Walks backwards so that each swap, which removes and re-adds at the same index,
            // never shifts controls still to be visited.
            for (int i = target.Controls.Count - 1; i >= 0; i--)
            {
                var ctrl = target.Controls[i];
                // Child forms that are not top-level sit inside this tree but are skipped along
                // with everything below them.
                if (ctrl is Form childForm && !childForm.TopLevel) continue;
                if (IsExcludedContainerName(ctrl, excludeContainerPrefixes)) continue;

                // Children are handled before the control itself; a KeyboardButton's own children
                // are never visited.
                if (ctrl.HasChildren && !(ctrl is KeyboardButton))
                    ConvertAllButtons(ctrl, excludePrefixes, excludeContainerPrefixes);

                // Passing i saves an index lookup; for example a button at index 3 is replaced by
                // a KeyboardButton at index 3.
                if (ctrl is Button go && !(ctrl is KeyboardButton))
                    ConvertSingleInsideContainer(target, go, excludePrefixes, i);
            }
        }

        public static void RestoreAllButtons(Control target,
            string[] excludePrefixes = null,
            string[] excludeContainerPrefixes = null)
        {
            if (target == null) return;

            // Mirrors ConvertAllButtons, but starts from KeyboardButtons and turns them back into
            // Buttons.
            if (target is KeyboardButton kbDirect && kbDirect.Parent != null)
            {
                RestoreSingleInsideContainer(kbDirect.Parent, kbDirect,
                    excludePrefixes, null);
                return;
            }

            for (int i = target.Controls.Count - 1; i >= 0; i--)
            {
                var ctrl = target.Controls[i];
                if (ctrl is Form childForm && !childForm.TopLevel) continue;
                if (IsExcludedContainerName(ctrl, excludeContainerPrefixes)) continue;

                if (ctrl.HasChildren && !(ctrl is KeyboardButton))
                    RestoreAllButtons(ctrl, excludePrefixes, excludeContainerPrefixes);

                if (ctrl is KeyboardButton kb)
                    RestoreSingleInsideContainer(target, kb, excludePrefixes, i);
            }
        }

        // Single konversi aman dengan pengecualian prefix + pelindung
        private static void ConvertSingleInsideContainer(Control container, Button btn,
            string[] excludePrefixes, int? knownIndex = null)
        {
            // Already converted buttons are ignored, so calling ConvertAllButtons twice does not
            // wrap a KeyboardButton again.
            if (container == null || btn == null || btn is KeyboardButton) return;

            // With prefixes {"btnNav"}, a button named "BTNNavHome" matches and stays a plain
            // Button.
            if (!string.IsNullOrEmpty(btn.Name) && excludePrefixes != null && excludePrefixes.Length > 0)
                if (excludePrefixes.Any(p => !string.IsNullOrEmpty(p) &&
                    btn.Name.StartsWith(p, StringComparison.OrdinalIgnoreCase)))
                    return;

            // Called from a loop, the index comes from that loop; called directly, it is read from
            // the container.
            int pos = knownIndex ?? container.Controls.GetChildIndex(btn);

            KeyboardButton kb = new KeyboardButton
            {
                Name = btn.Name,
                Text = btn.Text,
                Size = btn.Size,
                Location = btn.Location,
                Anchor = btn.Anchor,
                Dock = btn.Dock,
                TabIndex = btn.TabIndex,
                BackColor = btn.BackColor,
                ForeColor = btn.ForeColor,
                Font = btn.Font,
                Enabled = btn.Enabled,
                Visible = btn.Visible,
                Tag = btn.Tag,
                Image = btn.Image,
                BackgroundImage = btn.BackgroundImage,
                BackgroundImageLayout = btn.BackgroundImageLayout,
                TextAlign = btn.TextAlign,
                ImageAlign = btn.ImageAlign,
                DialogResult = btn.DialogResult
            };

            // pastikan mapping hanya sekali
            OriginalButtons.Remove(kb);
            // Keys are weak, so the stored Button stays reachable only while this KeyboardButton
            // is alive.
            OriginalButtons.Add(kb, btn);

            // Clicks are forwarded to the detached original, so Click handlers wired to it keep
            // running.
            kb.Click += (s, ev) => btn.PerformClick();

            container.Controls.Remove(btn);
            // Add appends at the end; SetChildIndex then moves kb back to the old position,
            // keeping z-order and docking order.
            container.Controls.Add(kb);
            container.Controls.SetChildIndex(kb, pos);

            kb.Refresh();
        }

        // Single restore aman pakai mapping OriginalButtons
        private static void RestoreSingleInsideContainer(Control container, KeyboardButton kb,
            string[] excludePrefixes, int? knownIndex = null)
        {
            if (container == null || kb == null) return;

            if (!string.IsNullOrEmpty(kb.Name) && excludePrefixes != null && excludePrefixes.Length > 0)
                if (excludePrefixes.Any(p => !string.IsNullOrEmpty(p) &&
                    kb.Name.StartsWith(p, StringComparison.OrdinalIgnoreCase)))
                    return;

            // The index is taken before the swap so the restored Button lands where the
            // KeyboardButton was.
            int pos = knownIndex ?? container.Controls.GetChildIndex(kb);

            // The original is reused only if it was recorded for this KeyboardButton and is not
            // disposed; otherwise a new Button is built below.
            if (OriginalButtons.TryGetValue(kb, out var original) && original != null && !original.IsDisposed)
            {
                // Salin semua properti relevan dari sisa kb ke original
                original.Text = kb.Text;
                original.Size = kb.Size;
                original.Location = kb.Location;
                original.Anchor = kb.Anchor;
                original.Dock = kb.Dock;
                original.TabIndex = kb.TabIndex;
                original.BackColor = kb.BackColor;
                original.ForeColor = kb.ForeColor;
                original.Font = kb.Font;
                original.Enabled = kb.Enabled;
                original.Visible = kb.Visible;
                original.Tag = kb.Tag;
                original.Image = kb.Image;
                original.BackgroundImage = kb.BackgroundImage;
                original.BackgroundImageLayout = kb.BackgroundImageLayout;
                original.TextAlign = kb.TextAlign;
                original.ImageAlign = kb.ImageAlign;

                container.Controls.Remove(kb);
                container.Controls.Add(original);
                container.Controls.SetChildIndex(original, pos);

                original.Refresh();
                // The replacement is disposed only after it has been taken out of the container.
                kb.Dispose();
                return;
            }

            // fallback: buat Button baru jika original tidak ditemukan
            Button rebuild = new Button
            {
                Name = kb.Name,
                Text = kb.Text,
                Size = kb.Size,
                Location = kb.Location,
                Anchor = kb.Anchor,
                Dock = kb.Dock,
                TabIndex = kb.TabIndex,
                BackColor = kb.BackColor,
                ForeColor = kb.ForeColor,
                Font = kb.Font,
                Enabled = kb.Enabled,
                Visible = kb.Visible,
                Tag = kb.Tag,
                Image = kb.Image,
                BackgroundImage = kb.BackgroundImage,
                BackgroundImageLayout = kb.BackgroundImageLayout,
                TextAlign = kb.TextAlign,
                ImageAlign = kb.ImageAlign
            };

            // Same remove, add and reposition order as above, so the new Button takes kb's slot.
            container.Controls.Remove(kb);
            container.Controls.Add(rebuild);
            container.Controls.SetChildIndex(rebuild, pos);

            rebuild.Refresh();
            kb.Dispose();
        }

        /// <summary>
        /// Returns false for a control with no name or for an empty or null prefix list, so such
        /// containers are always walked.
        /// </summary>
        private static bool IsExcludedContainerName(Control ctrl, string[] excludeContainerPrefixes)
        {
            if (ctrl == null || string.IsNullOrEmpty(ctrl.Name)) return false;
            if (excludeContainerPrefixes == null || excludeContainerPrefixes.Length == 0) return false;
            return excludeContainerPrefixes.Any(p =>
                !string.IsNullOrEmpty(p) &&
                ctrl.Name.StartsWith(p, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Searches the whole subtree and returns the first KeyboardButton with that name; it
        /// returns null if the root or name is missing or no KeyboardButton matches.
        /// </summary>
        public static KeyboardButton FindKeyboardButton(Control root, string controlName)
        {
            if (root == null || string.IsNullOrEmpty(controlName)) return null;
            return root.Controls.Find(controlName, true).OfType<KeyboardButton>().FirstOrDefault();
        }
    }
}
