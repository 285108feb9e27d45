/*
 * Stands in for the content server's PDF export (Pdf/Generate): lays out the posted Export
 * (sections with title, subtitle, label/answer pairs and tables) on pages with PdfSharpCore.
 * Content streams are left uncompressed and text is written in WinAnsi literal strings, so each
 * drawn line can be found in the file's bytes as "(line) Tj".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace PortalApi
{
    public static class PdfBuilder
    {
        private const double Margin = 50;
        private const string FontFamily = "DejaVu Sans";
        private static readonly object FontLock = new object();

        public static byte[] Build(JObject export)
        {
            lock (FontLock)
            {
                return new Layout().Render(export);
            }
        }

        private static JToken Get(JToken token, string name)
        {
            return (token as JObject)?.GetValue(name, StringComparison.OrdinalIgnoreCase);
        }

        private static string Text(JToken token, string name)
        {
            var value = Get(token, name);
            return value == null || value.Type == JTokenType.Null ? null : value.ToString();
        }

        private static IEnumerable<JToken> Items(JToken token, string name)
        {
            return Get(token, name) as JArray ?? Enumerable.Empty<JToken>();
        }

        private static string StripHtml(string markup)
        {
            var text = Regex.Replace(markup, @"<br\s*/?>|</p>|</li>|</h\d>|</div>", "\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", string.Empty));
            return string.Join("\n", text.Split('\n').Select(x => Regex.Replace(x, @"\s+", " ").Trim()).Where(x => x.Length > 0));
        }

        private class Layout
        {
            private static readonly XPdfFontOptions Options = new XPdfFontOptions(PdfFontEncoding.WinAnsi);
            private readonly XFont titleFont = new XFont(FontFamily, 16, XFontStyle.Bold, Options);
            private readonly XFont subtitleFont = new XFont(FontFamily, 11, XFontStyle.Italic, Options);
            private readonly XFont labelFont = new XFont(FontFamily, 10, XFontStyle.Bold, Options);
            private readonly XFont bodyFont = new XFont(FontFamily, 10, XFontStyle.Regular, Options);
            private readonly PdfDocument document = new PdfDocument();
            private XGraphics gfx;
            private double y;

            public byte[] Render(JObject export)
            {
                document.Options.CompressContentStreams = false;
                document.Options.NoCompression = true;
                document.Info.Title = Text(export, "Filename") ?? "export.pdf";
                NewPage();

                foreach (var section in Items(export, "Sections"))
                {
                    DrawSection(section);
                }

                using (var stream = new MemoryStream())
                {
                    document.Save(stream, false);
                    return stream.ToArray();
                }
            }

            private double Width => gfx.PageSize.Width - 2 * Margin;

            private void NewPage()
            {
                gfx?.Dispose();
                gfx = XGraphics.FromPdfPage(document.AddPage());
                y = Margin;
            }

            private void Need(double height)
            {
                if (y + height > gfx.PageSize.Height - Margin)
                {
                    NewPage();
                }
            }

            private void DrawSection(JToken section)
            {
                Need(60);
                DrawLines(Text(section, "Title"), titleFont, Margin, Width);
                DrawLines(Text(section, "Subtitle"), subtitleFont, Margin, Width);
                y += 6;

                foreach (var response in Items(section, "InputResponses"))
                {
                    var label = Text(response, "Label");
                    DrawLines(label == null ? null : StripHtml(label), labelFont, Margin, Width);
                    DrawLines(Text(response, "Response"), bodyFont, Margin + 10, Width - 10);
                    y += 4;
                }

                var rows = Items(Get(section, "Table"), "Rows").Select(r => Items(r, "Cells").Select(c => c.ToString()).ToList()).ToList();
                for (var i = 0; i < rows.Count; i++)
                {
                    DrawRow(rows[i], i == 0 ? labelFont : bodyFont, rows.Max(r => r.Count));
                }
                y += 18;
            }

            private void DrawRow(List<string> cells, XFont font, int columns)
            {
                var columnWidth = Width / Math.Max(columns, 1);
                var wrapped = cells.Select(c => Wrap(c, font, columnWidth - 6)).ToList();
                var height = (wrapped.Select(w => w.Count).DefaultIfEmpty(1).Max() * font.Height) + 4;
                Need(height);

                for (var i = 0; i < wrapped.Count; i++)
                {
                    var x = Margin + i * columnWidth;
                    gfx.DrawRectangle(XPens.LightGray, x, y, columnWidth, height);
                    var lineY = y + 2;
                    foreach (var line in wrapped[i])
                    {
                        gfx.DrawString(line, font, XBrushes.Black, new XRect(x + 3, lineY, columnWidth - 6, font.Height), XStringFormats.TopLeft);
                        lineY += font.Height;
                    }
                }
                y += height;
            }

            private void DrawLines(string text, XFont font, double x, double width)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return;
                }

                foreach (var line in Wrap(text, font, width))
                {
                    Need(font.Height);
                    gfx.DrawString(line, font, XBrushes.Black, new XRect(x, y, width, font.Height), XStringFormats.TopLeft);
                    y += font.Height + 2;
                }
            }

            private List<string> Wrap(string text, XFont font, double width)
            {
                var lines = new List<string>();
                foreach (var paragraph in (text ?? string.Empty).Replace("\r", string.Empty).Split('\n'))
                {
                    var line = string.Empty;
                    foreach (var word in paragraph.Split(' ').Where(w => w.Length > 0))
                    {
                        var candidate = line.Length == 0 ? word : line + " " + word;
                        if (line.Length > 0 && gfx.MeasureString(candidate, font).Width > width)
                        {
                            lines.Add(line);
                            candidate = word;
                        }
                        line = candidate;
                    }
                    lines.Add(line);
                }
                return lines;
            }
        }
    }
}
