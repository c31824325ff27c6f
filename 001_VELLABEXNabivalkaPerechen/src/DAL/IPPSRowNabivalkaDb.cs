/*
 * Extends IPPSRowDB with the row operations this client needs: saving and loading VELLABEXRow
 * objects, loading a row's chain, deleting unsent rows, updating deletion links and setting
 * subdivision names. It only declares the members; the behaviour lives in its implementations.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Nabivalka.Perechen.BLL;

namespace VELLABEX.Nabivalka.Perechen.DAL
{
    public interface IPPSRowNabivalkaDb : IPPSRowDB
    {
        int SaveRow(VELLABEXRow row);
        VELLABEXRow LoadRow(int rowId);
        VELLABEXRow LoadRowWithCancelDate(int rowId);
        VELLABEXRow LoadRowWithNoCancelDate(int rowId);
        void DeleteNotSendedRow(VELLABEXRow row, bool isRestore = false);
        bool RowWasSendedToServer(VELLABEXRow row);
        List<VELLABEXRow> LoadChain(int rowID);
        void IncrementDeletedByReportNum(int rowId);
        void UpdateDeletedRow(int rowId, int deletedRowId);
        List<VELLABEXRow> LoadAllRowsForNabivalka(bool ascSort = true);
        /// <summary>
        /// The SQLiteTransaction overloads let a caller run the operation inside a transaction it
        /// has already opened.
        /// </summary>
        List<VELLABEXRow> LoadAllRowsForNabivalka(SQLiteTransaction transaction);
        void SetPayerSubdivisionName(int rowId, string payerSubdivisionName);
        void SetPayerSubdivisionName(int rowId, string payerSubdivisionName, SQLiteTransaction tr);
    }
}
