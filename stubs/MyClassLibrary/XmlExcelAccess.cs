// Stand-in for the maker's MyClassLibrary (XML.XmlExcelAccess), which this project does not have.
// Written from its callers; the workbook itself is written by ClosedXML.
using System;
using System.IO;
using System.Windows.Media;
using ClosedXML.Excel;

namespace MyClassLibrary.XML
{
    /// <summary>
    /// 表を Excel ファイル（xlsx）に書き出す
    /// </summary>
    public class XmlExcelAccess : IDisposable
    {
        private XLWorkbook? mBook;
        private IXLWorksheet? mSheet;

        /// <summary>
        /// 書き出す表を用意する
        /// </summary>
        /// <param name="pRows">行数</param>
        /// <param name="pCols">列数</param>
        /// <param name="pOption">このスタンドインでは使わない</param>
        public void CreateContainer(int pRows, int pCols, bool pOption)
        {
            this.mBook?.Dispose();
            this.mBook = new XLWorkbook();
            this.mSheet = this.mBook.AddWorksheet();
        }

        /// <summary>
        /// セルに文字列・背景色・フォントサイズを設定する（行・列は0から）
        /// </summary>
        public void SetExcelCellData(int pRow, int pCol, string pText, SolidColorBrush pFill, double pFontSize)
        {
            IXLCell wkCell = this.mSheet!.Cell(pRow + 1, pCol + 1);
            wkCell.Value = pText;
            wkCell.Style.Fill.BackgroundColor = XLColor.FromArgb(pFill.Color.A, pFill.Color.R, pFill.Color.G, pFill.Color.B);
            wkCell.Style.Font.FontSize = pFontSize;
        }

        /// <summary>
        /// フォルダに xlsx ファイルを書き出す
        /// </summary>
        public void WriteExcelFile(string pFolder, string pFileName, string pSheetName)
        {
            this.mSheet!.Name = pSheetName;
            this.mBook!.SaveAs(Path.Combine(pFolder, Path.ChangeExtension(pFileName, ".xlsx")));
        }

        public void Dispose()
        {
            this.mBook?.Dispose();
            this.mBook = null;
            GC.SuppressFinalize(this);
        }
    }
}
