using System.Collections.Generic;
using System.IO;
using System.Linq;
using MiniExcelLibs;

namespace EldaVio.Tests
{
    /// <summary>Test-made .xlsx files: one row an array of cells, no header of MiniExcel's own.</summary>
    public static class Xlsx
    {
        public static string Write(string sheet, params object[][] rows)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            int width = rows.Max(r => r.Length);
            MiniExcel.SaveAs(path, rows.Select(r => Enumerable.Range(0, width).ToDictionary(i => "C" + i, i => i < r.Length ? r[i] : null)).ToList(), false, sheet);
            return path;
        }
    }
}
