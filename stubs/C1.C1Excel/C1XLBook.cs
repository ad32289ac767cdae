// Stand-in for ComponentOne's C1.C1Excel, which no package registry serves. It holds only the
// members that aldenor's FRM_EditResources calls and hands the real .xls work to NPOI (HSSF).
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace C1.C1Excel
{
    /// <summary>An .xls workbook.</summary>
    public class C1XLBook
    {
        internal HSSFWorkbook m_Book = new HSSFWorkbook();

        public C1XLBook()
        {
            Sheets = new XLSheetCollection(this);
        }

        public XLSheetCollection Sheets { get; private set; }

        public void Clear()
        {
            m_Book = new HSSFWorkbook();
        }

        public void Load(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                m_Book = new HSSFWorkbook(fs);
        }

        public void Save(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                m_Book.Write(fs);
        }
    }

    /// <summary>The sheets of a workbook.</summary>
    public class XLSheetCollection
    {
        private readonly C1XLBook m_Owner;

        internal XLSheetCollection(C1XLBook owner)
        {
            m_Owner = owner;
        }

        public XLSheet this[int index]
        {
            get { return new XLSheet(m_Owner.m_Book.GetSheetAt(index)); }
        }

        public int SelectedIndex
        {
            get { return m_Owner.m_Book.ActiveSheetIndex; }
            set { m_Owner.m_Book.SetActiveSheet(value); }
        }

        public void Clear()
        {
            while (m_Owner.m_Book.NumberOfSheets > 0)
                m_Owner.m_Book.RemoveSheetAt(0);
        }

        public XLSheet Add(string name)
        {
            return new XLSheet(m_Owner.m_Book.CreateSheet(name));
        }
    }

    /// <summary>One sheet; cells are addressed by row and column, both counted from 0.</summary>
    public class XLSheet
    {
        private readonly ISheet m_Sheet;

        internal XLSheet(ISheet sheet)
        {
            m_Sheet = sheet;
        }

        public XLCell this[int row, int column]
        {
            get { return new XLCell(m_Sheet, row, column); }
        }
    }

    /// <summary>One cell. Value is null for a cell that holds nothing, also past the last row or column.</summary>
    public class XLCell
    {
        private readonly ISheet m_Sheet;
        private readonly int m_nRow;
        private readonly int m_nColumn;

        internal XLCell(ISheet sheet, int row, int column)
        {
            m_Sheet = sheet;
            m_nRow = row;
            m_nColumn = column;
        }

        public object Value
        {
            get
            {
                IRow row = m_Sheet.GetRow(m_nRow);
                ICell cell = (row == null) ? null : row.GetCell(m_nColumn);
                if (cell == null || cell.CellType == CellType.Blank)
                    return null;
                if (cell.CellType == CellType.Numeric)
                    return cell.NumericCellValue;
                return cell.ToString();
            }
            set
            {
                IRow row = m_Sheet.GetRow(m_nRow) ?? m_Sheet.CreateRow(m_nRow);
                ICell cell = row.GetCell(m_nColumn) ?? row.CreateCell(m_nColumn);
                if (value == null)
                    cell.SetBlank();
                else
                    cell.SetCellValue(value.ToString());
            }
        }
    }
}
