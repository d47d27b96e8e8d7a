/*
 * Turns lines of text into a PDF with PdfPig, and uses that to export a DataTable as a file on the
 * Desktop. ExportDataTableToPdf joins the column names and then each row with " | " into one
 * string per line. TextToPdf writes those strings in 10-point Helvetica, one under another, and
 * starts a new A4 page when the next line would fall too low. Latin first reduces each string to
 * characters the standard font can draw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace EldaVio.Classi
{
    public static class tool
    {
        /// <summary>A PDF of A4 pages holding the lines, one under the other.</summary>
        public static byte[] TextToPdf(IEnumerable<string> lines)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            PdfPageBuilder page = null;
            // y is the baseline of the next line in PDF points, counted up from the bottom of the
            // page, so it falls by 15 after each line.
            double y = 0;
            foreach (string line in lines)
            {
                // From y = 800 in steps of 15, a page takes lines at 800, 785, … 50; the next
                // value, 35, is below 40 and opens a new page, so each page holds 51 lines.
                if (page == null || y < 40)
                {
                    page = builder.AddPage(PageSize.A4);
                    y = 800;
                }
                page.AddText(Latin(line), 10, new PdfPoint(30, y), font);
                y -= 15;
            }
            // An empty input still produces a PDF with one blank page.
            if (page == null) builder.AddPage(PageSize.A4);
            return builder.Build();
        }

        /// <summary>The text without accents and with "?" for what the standard fonts lack.</summary>
        private static string Latin(string text)
        {
            // Form D splits an accented letter into its base letter and a combining mark, and the
            // marks are dropped, so "è" becomes "e"; then control characters become spaces and
            // anything from 127 up becomes "?".
            return new string(text.Normalize(NormalizationForm.FormD).Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                .Select(c => c < ' ' ? ' ' : c < 127 ? c : '?').ToArray());
        }

        /// <summary>Writes the table's column names and rows as Presenze.pdf on the Desktop.</summary>
        public static void ExportDataTableToPdf(DataTable dt)
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            Directory.CreateDirectory(desktop);
            // The header comes first, then one string per row built from its ItemArray values.
            IEnumerable<string> lines = new[] { string.Join(" | ", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) }
                .Concat(dt.Rows.Cast<DataRow>().Select(r => string.Join(" | ", r.ItemArray)));
            // File.WriteAllBytes replaces any Presenze.pdf already on the Desktop.
            File.WriteAllBytes(Path.Combine(desktop, "Presenze.pdf"), TextToPdf(lines));
        }
    }
}
