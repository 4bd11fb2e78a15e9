/*
 * Copies an .xlsm workbook to a new file, then reopens that copy and prints every non-empty value
 * inside the named range NamedRange2 to the debug output. Each package is also stored in m_package
 * while it is open.
 */
using OfficeOpenXml;
using OfficeOpenXml.ConditionalFormatting;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Style;
using OfficeOpenXml.Table;
using System;

namespace EPPlusTest2
{
    class Program
    {
        private static ExcelPackage m_package;
        private static ExcelWorkbook m_workbook;
        static void Main(string[] args)
        {
            // Relative paths resolve against the current working directory, four folders up.
            using (ExcelPackage xlsm = m_package = new ExcelPackage(new System.IO.FileInfo("..\\..\\..\\..\\Files\\C.xlsm")))
            {
                xlsm.SaveAs(new System.IO.FileInfo("..\\..\\..\\..\\Files\\C-new.xlsm"));
            }

            // Reads the file written by SaveAs above, so the copy must be saved before this runs.
            using (ExcelPackage package = m_package = new ExcelPackage(new System.IO.FileInfo("..\\..\\..\\..\\Files\\C-new.xlsm")))
            {
                ExcelNamedRange namedRange = package.Workbook.Names["NamedRange2"];
                ExcelRange cells = null;
                try
                {
                    // The whole sheet's Cells collection takes absolute row and column numbers,
                    // matching the range's Start and End coordinates.
                    cells = namedRange.Worksheet.Cells;
                }
                catch (Exception)
                {
                    throw;
                }
                // Both bounds are inclusive, so a range B2:C3 visits (2,2), (2,3), (3,2) and
                // (3,3).
                for(int row = namedRange.Start.Row; row <= namedRange.End.Row; row++)
                {
                    for(int col = namedRange.Start.Column; col <= namedRange.End.Column; col++)
                    {
                        var obj = cells[row, col].Value;
                        // Empty cells are skipped.
                        if (obj != null)
                        {
                            System.Diagnostics.Debug.WriteLine(obj);
                        }
                    }
                }
            }
        }
    }
}
