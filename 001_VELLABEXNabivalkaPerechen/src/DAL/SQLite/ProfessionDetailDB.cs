/*
 * Reads profession detail rows from tblProfessionDetail over SQLite and keeps them in two static
 * dictionaries, one keyed by id and one by type code. Both public lookups check their dictionary
 * first. On a miss they run a parameterised query, map the rows through GetProfessionDetails and
 * store the result. Because the dictionaries are static, every instance shares them. No code here
 * removes or refreshes an entry, so a key that has been stored is not read from the database again
 * while the process runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;

using VELLABEX.Domain.Base;
using VELLABEX.Domain.Perechen.BLL;
using VELLABEX.Domain.Perechen.DAL;
using VELLABEX.Domain.Perechen.DTO;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace VELLABEX.Nabivalka.Perechen.DAL.SQLite
{
    public class ProfessionDetailDB : BaseDB
    {
        static Dictionary<int, ProfessionDetailDTO> dictProfessionDetailById = 
            new Dictionary<int, ProfessionDetailDTO>();
        
        const string selectCmd =
            @"SELECT professionDetailId, professionDetailCode, professionDetailTypeCode,        professionDetailName, professionDetailType FROM tblProfessionDetail WHERE 1 = 1 ";

        const string sort = "ORDER BY professionDetailId";

        /// <summary>
        /// Maps each row of the command's single result set to a DTO by column position, so every
        /// query passed in must list its five columns in this order. A NULL column becomes the
        /// BaseDTO null marker instead of throwing. No matching rows give an empty list.
        /// </summary>
        List<ProfessionDetailDTO> GetProfessionDetails(SQLiteCommand command)
        {
            List<ProfessionDetailDTO> list = new List<ProfessionDetailDTO>();

            using (SQLiteDataReader reader = command.ExecuteReader(CommandBehavior.SingleResult))
            {
                while (reader.Read())
                {
                    ProfessionDetailDTO professionDetailDTO = new ProfessionDetailDTO();

                    professionDetailDTO.ProfessionDetailID = reader.IsDBNull(0) ? BaseDTO.Int_NullValue : reader.GetInt32(0);
                    professionDetailDTO.ProfessionDetailCode = reader.IsDBNull(1) ? BaseDTO.Int_NullValue : reader.GetInt32(1);
                    professionDetailDTO.ProfessionDetailTypeCode = reader.IsDBNull(2) ? BaseDTO.Int_NullValue : reader.GetInt32(2);
                    professionDetailDTO.ProfessionDetailName = reader.IsDBNull(3) ? BaseDTO.String_NullValue : reader.GetString(3);
                    professionDetailDTO.ProfessionDetailType = reader.IsDBNull(4) ? BaseDTO.String_NullValue : reader.GetString(4);

                    list.Add(professionDetailDTO);
                }
            }

            return list;
        }

        static Dictionary<int, List<ProfessionDetailDTO>> dictProfessionDetailsByTypeCode =
            new Dictionary<int, List<ProfessionDetailDTO>>();

        public ProfessionDetailDTO GetProfessionDetailById(int professionDetailId)
        {
            ProfessionDetailDTO professionDetailDTO = null;
            // A cache hit returns the object stored earlier, so all callers asking for the same id
            // share one instance.
            if (ProfessionDetailDB.dictProfessionDetailById.TryGetValue(professionDetailId, out professionDetailDTO))
            {
                return professionDetailDTO;
            }
            string cmdText = "SELECT professionDetailId, professionDetailCode, professionDetailTypeCode,        professionDetailName, professionDetailType FROM tblProfessionDetail WHERE 1 = 1 AND professionDetailId = @ProfessionDetailId ORDER BY professionDetailId";
            using (SQLiteCommand cmd = new SQLiteCommand(cmdText, GetConnection()))
            {
                cmd.Parameters.Add(CreateInputParameter("@ProfessionDetailId", DbType.Int32, professionDetailId));
                List<ProfessionDetailDTO> list = this.GetProfessionDetails(cmd);
                // Only an exact single match is cached. Zero or several rows throw, and since
                // nothing is stored, the next call for that id queries the database again.
                if (list.Count == 1)
                {
                    professionDetailDTO = list[0];
                    ProfessionDetailDB.dictProfessionDetailById.Add(professionDetailId, professionDetailDTO);
                }
                else
                {
                    throw new ApplicationException(string.Format("GetProfessionDetailById returns {0} rows", list.Count));
                }
            }
            return professionDetailDTO;
        }

        public List<ProfessionDetailDTO> GetProfessionDetailsByTypeCode(int professionDetailTypeCode)
        {
            List<ProfessionDetailDTO> list = null;
            // Unlike the id lookup, this caches an empty result too, so a type code with no rows
            // is not queried again. Callers get the same list object each time, so adding to or
            // removing from it changes what later callers see.
            if (ProfessionDetailDB.dictProfessionDetailsByTypeCode.TryGetValue(professionDetailTypeCode, out list))
            {
                return list;
            }
            string cmdText =
                @"SELECT professionDetailId, professionDetailCode, professionDetailTypeCode,        professionDetailName, professionDetailType FROM tblProfessionDetail WHERE 1 = 1 AND professionDetailTypeCode = @ProfessionDetailTypeCode ORDER BY professionDetailId"
                ;

            using (SQLiteCommand command = new SQLiteCommand(cmdText, GetConnection()))
            {
                command.Parameters.Add(CreateInputParameter("@ProfessionDetailTypeCode", DbType.Int32, professionDetailTypeCode));
                list = GetProfessionDetails(command);
                ProfessionDetailDB.dictProfessionDetailsByTypeCode.Add(professionDetailTypeCode, list);
            }

            return list;
        }
    }
}
