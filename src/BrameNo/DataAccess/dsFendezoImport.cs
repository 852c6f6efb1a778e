using System.Data;
using System.Data.SqlClient;

namespace BrameNo.DataAccess.UCExcelImport
{
    public class dsFendezoImport : DataSet
    {
        /// <summary>
        /// The import settings from stored procedure FendezoImpSarSel: DefFailuKatalogas,
        /// ImpFailoKelias, SheetName, NuskaitymoRegionas, TuriAntraste, GalimaPridetiEil,
        /// GalimaRedaguoti, GalimaIstrintiEil, ColumnsNames, PerkeltiPoEilSk.
        /// </summary>
        public class FendezoImpSarSelDataTable : DataTable
        {
        }
    }
}

namespace BrameNo.DataAccess.UCExcelImport.dsFendezoImportTableAdapters
{
    public class FendezoImpSarSelTableAdapter
    {
        public SqlConnection Connection { get; set; }

        public dsFendezoImport.FendezoImpSarSelDataTable GetData(long? fendezoImpSarID)
        {
            return StoredProcedure.Fill(new dsFendezoImport.FendezoImpSarSelDataTable(), StoredProcedure.Create(Connection, "FendezoImpSarSel", ("@FendezoImpSarID", fendezoImpSarID)));
        }

        /// <summary>
        /// Records an import's outcome: the file, 0 or an error code, and the message.
        /// </summary>
        public int FendezoImpSarApp(long? fendezoImpSarID, string filePath, int? errCode, string message)
        {
            return StoredProcedure.Execute(StoredProcedure.Create(Connection, "FendezoImpSarApp", ("@FendezoImpSarID", fendezoImpSarID),
                ("@FilePath", filePath), ("@ErrCode", errCode), ("@Message", message)));
        }
    }
}
