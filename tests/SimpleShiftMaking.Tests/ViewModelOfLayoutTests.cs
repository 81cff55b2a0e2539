/*
 * Exercises ViewModelOfLayout the way the layout screen would: set column and row counts as
 * two-digit strings, fill heading cells in ShiftTableLayout, save, then open a new instance and
 * check what it reads back. Row 0 holds the column headings from index 1, and each later row holds
 * its heading at index 0, so a 2-column, 3-row layout is a grid of 4 rows by 3 cells.
 */
using System;
using System.IO;
using SimpleShiftMaking.ViewModel;
using Xunit;

namespace SimpleShiftMaking.Tests
{
    /// <summary>
    /// The layout screen's job through its view model, against the data folder under the test's
    /// base directory. The tests of this class run one after another, each from a removed folder.
    /// </summary>
    public class ViewModelOfLayoutTests
    {
        public ViewModelOfLayoutTests()
        {
            // xUnit builds a new instance of this class for each test, so deleting PersonData here
            // gives every test an empty start; otherwise a layout saved earlier would leak into
            // the next test.
            string wkFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PersonData");
            if (Directory.Exists(wkFolder)) Directory.Delete(wkFolder, true);
        }

        /// <summary>
        /// 2列×3行のレイアウトを画面と同じ手順で作り、保存する
        /// </summary>
        private static void SaveTwoByThree()
        {
            using ViewModelOfLayout wkViewModel = new();
            wkViewModel.CountOfCol = "02";
            wkViewModel.CountOfRow = "03";
            // With 2 columns each row has 3 cells, and index 0 of row 0 is the corner that stays
            // empty, so the column headings go at indexes 1 and 2.
            wkViewModel.ShiftTableLayout[0][1] = "早番";
            wkViewModel.ShiftTableLayout[0][2] = "遅番";
            wkViewModel.ShiftTableLayout[1][0] = "受付";
            wkViewModel.ShiftTableLayout[2][0] = "売場";
            wkViewModel.ShiftTableLayout[3][0] = "倉庫";
            Assert.True(wkViewModel.Save());
        }

        [Fact]
        public void SavedLayoutIsReadBack()
        {
            using (ViewModelOfLayout wkEmpty = new())
            {
                // With no saved layout, both counts read as "00" rather than as empty strings.
                Assert.Equal("00", wkEmpty.CountOfCol);
                Assert.Equal("00", wkEmpty.CountOfRow);
            }

            SaveTwoByThree();

            using ViewModelOfLayout wkViewModel = new();
            Assert.Equal("02", wkViewModel.CountOfCol);
            Assert.Equal("03", wkViewModel.CountOfRow);
            Assert.Equal(new[] { "", "早番", "遅番" }, wkViewModel.ShiftTableLayout[0]);
            // Cells that were never set come back as empty strings, so row 1 is its heading
            // followed by two blanks.
            Assert.Equal(new[] { "受付", "", "" }, wkViewModel.ShiftTableLayout[1]);
            Assert.Equal("売場", wkViewModel.ShiftTableLayout[2][0]);
            Assert.Equal("倉庫", wkViewModel.ShiftTableLayout[3][0]);
        }

        [Fact]
        public void GetInitialDataDropsUnsavedChanges()
        {
            SaveTwoByThree();

            using ViewModelOfLayout wkViewModel = new();
            wkViewModel.ShiftTableLayout[0][1] = "日勤";
            wkViewModel.CountOfCol = "05";
            wkViewModel.CountOfRow = "01";
            // GetInitialData rereads the saved layout, so the edited heading and both counts above
            // must revert to what SaveTwoByThree stored.
            wkViewModel.GetInitialData();

            Assert.Equal("02", wkViewModel.CountOfCol);
            Assert.Equal("03", wkViewModel.CountOfRow);
            Assert.Equal("早番", wkViewModel.ShiftTableLayout[0][1]);
        }

        [Fact]
        public void LowerCountsRemoveColumnsAndRowsFromTheFile()
        {
            SaveTwoByThree();

            using (ViewModelOfLayout wkViewModel = new())
            {
                wkViewModel.CountOfCol = "01";
                wkViewModel.CountOfRow = "02";
                Assert.True(wkViewModel.Save());
            }

            using ViewModelOfLayout wkReread = new();
            Assert.Equal("01", wkReread.CountOfCol);
            Assert.Equal("02", wkReread.CountOfRow);
            // Lowering the columns from 2 to 1 leaves rows of 2 cells, so 遅番 in column 2 is gone
            // while 早番 keeps its place.
            Assert.Equal(new[] { "", "早番" }, wkReread.ShiftTableLayout[0]);
            // At 2 rows, row 2 is the last one kept; its heading 売場 survives next to one blank
            // column cell.
            Assert.Equal(new[] { "売場", "" }, wkReread.ShiftTableLayout[2]);
        }

        [Fact]
        public void ClearedHeadingsAreSavedEmpty()
        {
            SaveTwoByThree();

            using (ViewModelOfLayout wkViewModel = new())
            {
                wkViewModel.ShiftTableLayout[0][1] = string.Empty;
                // A heading of a single space is expected back as an empty string, the same as the
                // heading cleared on the line above.
                wkViewModel.ShiftTableLayout[2][0] = " ";
                Assert.True(wkViewModel.Save());
            }

            using ViewModelOfLayout wkReread = new();
            Assert.Equal(new[] { "", "", "遅番" }, wkReread.ShiftTableLayout[0]);
            Assert.Equal("", wkReread.ShiftTableLayout[2][0]);
        }
    }
}
