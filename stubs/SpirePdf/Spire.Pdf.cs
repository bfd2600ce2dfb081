// Stand-in for Spire.PDF (a commercial PDF library no registry here serves), with the members FormIntegration calls:
// load an HTML file or a PDF, save a PDF, count its pages, draw a page as an image, print. It is a plain renderer: an
// HTML file is reduced to its text (tags dropped, a line per block or table row, cells apart by tabs, entities decoded)
// and laid out in lines of Helvetica on A4 pages; the PDF it writes keeps each page's lines as text operators in an
// uncompressed content stream (Turkish letters through a Windows-1254 encoding), and a PDF it loads is read back the
// same way, page by page, so a page is drawn from its lines.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Spire.Pdf
{
    public enum FileFormat
    {
        PDF,
        HTML
    }

    public class PdfPageCollection
    {
        private readonly PdfDocument document;

        internal PdfPageCollection(PdfDocument document)
        {
            this.document = document;
        }

        public int Count
        {
            get { return document.pages.Count; }
        }
    }

    public class PdfDocument : IDisposable
    {
        private const int LinesPerPage = 54, Leading = 14, Top = 800, Left = 40;
        private static readonly Encoding Text = Encoding.GetEncoding(1254);
        internal readonly List<List<string>> pages = new List<List<string>>();

        public PdfDocument()
        {
            Pages = new PdfPageCollection(this);
        }

        public PdfPageCollection Pages { get; private set; }

        public void LoadFromFile(string fileName)
        {
            LoadFromFile(fileName, FileFormat.PDF);
        }

        public void LoadFromFile(string fileName, FileFormat format)
        {
            pages.Clear();
            if (format == FileFormat.HTML)
            {
                var lines = HtmlLines(File.ReadAllText(fileName)).SelectMany(l => Wrap(l, 95)).ToList();
                for (int i = 0; i < lines.Count || i == 0; i += LinesPerPage)
                    pages.Add(lines.Skip(i).Take(LinesPerPage).ToList());
                return;
            }
            string pdf = Text.GetString(File.ReadAllBytes(fileName));
            if (!pdf.StartsWith("%PDF")) throw new InvalidDataException(fileName + " bir PDF dosyası değil.");
            foreach (Match stream in Regex.Matches(pdf, @"stream\r?\n(.*?)\r?\nendstream", RegexOptions.Singleline))
                if (stream.Groups[1].Value.Contains("BT"))
                    pages.Add(Regex.Matches(stream.Groups[1].Value, @"\(((?:\\.|[^\\)])*)\)\s*Tj").Cast<Match>()
                        .Select(m => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1")).ToList());
        }

        public void SaveToFile(string fileName)
        {
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding " +
                "/Differences [208 /Gbreve 221 /Idotaccent 222 /Scedilla 240 /gbreve 253 /dotlessi 254 /scedilla] >> >>" };
            var kids = new List<string>();
            foreach (var page in pages)
            {
                string content = $"BT /F1 10 Tf {Left} {Top} Td {Leading} TL\n" +
                    string.Concat(page.Select(l => "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n")) + "ET";
                objects.Add($"<< /Length {Text.GetByteCount(content)} >>\nstream\n{content}\nendstream");
                objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {objects.Count} 0 R >>");
                kids.Add($"{objects.Count} 0 R");
            }
            objects[1] = $"<< /Type /Pages /Kids [{string.Join(" ", kids)}] /Count {kids.Count} >>";
            var file = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(Text.GetByteCount(file.ToString()));
                file.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            int xref = Text.GetByteCount(file.ToString());
            file.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n").Append(string.Concat(offsets.Select(o => $"{o:D10} 00000 n \n")));
            file.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            File.WriteAllBytes(fileName, Text.GetBytes(file.ToString()));
        }

        /// <summary>
        /// The page at 1.5 times its size in points (893 x 1263 pixels), its lines in black on white.
        /// </summary>
        public Image SaveAsImage(int pageIndex)
        {
            var image = new Bitmap(893, 1263);
            using (var g = Graphics.FromImage(image))
                Draw(g, pageIndex, 1.5f);
            return image;
        }

        /// <summary>
        /// Sends every page to the default printer.
        /// </summary>
        public void Print()
        {
            int next = 0;
            using (var print = new PrintDocument())
            {
                print.PrintPage += (s, e) =>
                {
                    Draw(e.Graphics, next++, e.PageBounds.Width / 595f);
                    e.HasMorePages = next < pages.Count;
                };
                print.Print();
            }
        }

        private void Draw(Graphics g, int pageIndex, float scale)
        {
            g.Clear(Color.White);
            using (var font = new Font(FontFamily.GenericSansSerif, 10 * scale, GraphicsUnit.Pixel))
                for (int i = 0; i < pages[pageIndex].Count; i++)
                    g.DrawString(pages[pageIndex][i], font, Brushes.Black, Left * scale, (842 - Top - 10 + i * Leading) * scale);
        }

        public void Close()
        {
            pages.Clear();
        }

        public void Dispose()
        {
            Close();
        }

        private static IEnumerable<string> HtmlLines(string html)
        {
            html = Regex.Replace(html, @"<(head|style|script)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"\s+", " ");
            html = Regex.Replace(html, @"</?(p|div|h\d|tr|br|li|table|thead|tbody|hr)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<[^>]*>", "");
            return html.Split('\n').Select(l => WebUtility.HtmlDecode(l).Replace('\u00A0', ' ').Trim().Replace("\t", "    ")).Where(l => l.Length > 0);
        }

        private static IEnumerable<string> Wrap(string line, int width)
        {
            while (line.Length > width)
            {
                int cut = line.LastIndexOf(' ', width);
                if (cut <= 0) cut = width;
                yield return line.Substring(0, cut);
                line = line.Substring(cut).TrimStart();
            }
            yield return line;
        }
    }
}
