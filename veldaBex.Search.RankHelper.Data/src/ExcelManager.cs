/*
 * Reads Excel sheets into DataTables and writes DataSets to a new workbook through OLE DB, using
 * the ACE 12.0 provider for .xlsx paths and Jet 4.0 for any other extension. Reading lists sheet
 * names from the connection's schema table and selects everything from one sheet, taking the first
 * row as headers. Saving deletes the target file, then for each DataTable runs a CREATE TABLE
 * built from its columns and inserts its rows through a DataAdapter whose insert command binds one
 * positional parameter per column. The type-mapping helpers turn CLR column types into the type
 * names those statements need.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
namespace veldaBex.Search.RankHelper.Data
{

    public static class ExcelManager
    {

        /// <summary>
        /// 读取excel
        /// </summary>
        /// <param name="filePath">excel路径</param>
        /// <returns></returns>
        public static DataTable ReadFromExcel(string filePath)
        {
            DataTable result;

            // Uses the first name the schema table returns; a workbook with no tables leaves the
            // array empty and indexing it throws.
            string[] sheetNames = GetExcelSheetNames(filePath);

            result = ReadFromExcel(filePath, sheetNames[0]);

            return result;
        }

        /// <summary>
        /// 读取excel
        /// </summary>
        /// <param name="filePath">excel路径</param>
        /// <param name="sheetName">表名</param>
        /// <returns></returns>
        public static DataTable ReadFromExcel(string filePath, string sheetName)
        {
            DataTable result = new DataTable();

            // HDR=Yes makes the sheet's first row the DataTable's column names.
            string strConn = GetOleDbConnectionString(filePath, true);
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                conn.Open();
                // The sheet name goes inside square brackets, so names from GetExcelSheetNames can
                // be passed as returned.
                string strExcel = "SELECT * FROM " + " [" + sheetName + "]";
                OleDbDataAdapter myCommand = new OleDbDataAdapter(strExcel, conn);
                myCommand.Fill(result);
                conn.Close();
            }

            return result;
        }

        public static void SaveExcel(DataSet ds, string FileName, string SheetName)
        {
            // Any existing file is removed first so each save starts from an empty workbook.
            System.IO.File.Delete(FileName);

            string strConn = GetOleDbConnectionString(FileName, true);
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {

                foreach (DataTable dt in ds.Tables)
                {
                    var sw = new OleDbCommand();
                    // The SheetName argument is replaced by each table's TableName, so every
                    // DataTable becomes a sheet named after itself.
                    SheetName = dt.TableName;
                    string sql = SqlCreate(dt, SheetName);

                    // The connection is opened for the CREATE TABLE and closed after it; the
                    // adapter below opens and closes the connection itself during Fill and Update.
                    conn.Open();
                    sw.Connection = conn;
                    sw.CommandText = sql;
                    sw.ExecuteNonQuery();
                    // close and cleanup
                    conn.Close();

                    // Selecting from the new, empty table gives data the created columns and no
                    // rows.
                    OleDbDataAdapter da = new OleDbDataAdapter("Select * From [" + SheetName + "]", conn);

                    DataTable data = new DataTable();
                    da.Fill(data);

                    da.InsertCommand = SqlInsert(SheetName, dt, conn);
                    // Rows are copied column by column by name, so each column of dt must exist in
                    // the created sheet; the new rows are in the Added state, which Update turns
                    // into inserts.
                    foreach (DataRow row in dt.Rows)
                    {
                        DataRow drTarget = data.NewRow();

                        foreach (DataColumn col in dt.Columns)
                        {
                            string lsMemo = col.ColumnName;

                            drTarget[lsMemo] = row[lsMemo];
                        }
                        data.Rows.Add(drTarget);
                    }
                    da.Update(data);
                }
                conn.Close();
            }
        }

        #region 公共方法

        /// <summary>
        /// 获取所有Sheet名
        /// </summary>
        /// <param name="filePath">excel文件路径</param>
        /// <returns></returns>
        public static string[] GetExcelSheetNames(string filePath)
        {
            string strConn = string.Empty;
            // The extension check is case-sensitive, so only a lowercase .xlsx selects the ACE
            // provider.
            if (Path.GetExtension(filePath).Equals(".xlsx"))
            {
                strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";" +
                                "Extended Properties='Excel 12.0;HDR=YES'";
            }
            else
            {
                strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";" +
                                "Extended Properties='Excel 8.0;HDR=YES'";
            }

            OleDbConnection conn = new OleDbConnection(strConn);
            conn.Open();

            // The restriction array filters on the fourth restriction, TABLE_TYPE, keeping only
            // entries of type Table.
            DataTable sheetNames = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,
                                            new object[] { null, null, null, "Table" });
            conn.Close();

            // One name per schema row, in the order the schema table returns them.
            string[] excelSheets = new string[sheetNames.Rows.Count];
            for (int i = 0; i < sheetNames.Rows.Count; i++)
            {
                excelSheets[i] = sheetNames.Rows[i]["TABLE_NAME"].ToString();
            }

            return excelSheets;

        }

        /// <summary>
        /// DataTable列名称类型转为Excel对应列类型
        /// </summary>
        /// <param name="columnType"></param>
        /// <returns></returns>
        private static string GetDataType(Type columnType)
        {
            String TypeStr;
            // Matches on the type name: Int16, Int32 and Int64 become Int, Double and Decimal
            // become Double, and String and every other type, such as DateTime, become Char.
            switch (columnType.Name)
            {
                case "String":
                    TypeStr = "Char";
                    break;
                case "Int32":
                    TypeStr = "Int";
                    break;
                case "Int64":
                    TypeStr = "Int";
                    break;
                case "Int16":
                    TypeStr = "Int";
                    break;
                case "Double":
                    TypeStr = "Double";
                    break;
                case "Decimal":
                    TypeStr = "Double";
                    break;

                default:
                    TypeStr = "Char";
                    break;
            }
            return TypeStr;
        }

        /// <summary>
        /// DataTable列名称类型转为OleDb对应列类型
        /// </summary>
        /// <param name="columnType"></param>
        /// <returns></returns>
        private static OleDbType StringToOleDbType(Type columnType)
        {
            OleDbType oleDbType;
            // Parallel to GetDataType for parameter types, except that Decimal maps to
            // OleDbType.Decimal rather than Double; all three integer widths map to Integer.
            switch (columnType.Name)
            {
                case "String":
                    oleDbType = OleDbType.Char;
                    break;
                case "Int32":
                    oleDbType = OleDbType.Integer;
                    break;
                case "Int64":
                    oleDbType = OleDbType.Integer;
                    break;
                case "Int16":
                    oleDbType = OleDbType.Integer;
                    break;
                case "Double":
                    oleDbType = OleDbType.Double;
                    break;
                case "Decimal":
                    oleDbType = OleDbType.Decimal;
                    break;
                default:
                    oleDbType = OleDbType.Char;
                    break;
            }
            return oleDbType;
        }

        private static string SqlCreate(DataTable dt, string SheetName)
        {
            // For columns Name (String) and Age (Int32) and sheet Sheet1 this builds "CREATE TABLE
            // Sheet1 ([Name] Char ,[Age] Int )": each column adds a trailing comma, the Substring
            // drops the last one, and the closing parenthesis is appended.
            string Str = "CREATE TABLE " + SheetName + " (";
            foreach (DataColumn col in dt.Columns)
            {
                Str += "[" + col.ColumnName + "] " + GetDataType(col.DataType) + " ,";
            }
            Str = Str.Substring(0, Str.Length - 1);
            Str += ")";
            return Str;
        }

        private static OleDbCommand SqlInsert(string SheetName, DataTable dt, OleDbConnection conn_excel)
        {
            // Targets the sheet as [name$]; for the same two columns the text becomes "INSERT INTO
            // [Sheet1$] ([Name] ,[Age] ) VALUES (?,?)", with the final comma trimmed after the
            // column list and after the placeholders.
            string strInsert = "INSERT INTO [" + SheetName + "$] (";
            foreach (DataColumn col in dt.Columns)
            {
                strInsert = strInsert + "[" + col.ColumnName + "] ";
                strInsert += ",";
            }
            strInsert = strInsert.Substring(0, strInsert.Length - 1);
            strInsert += ") VALUES (";
            foreach (DataColumn col in dt.Columns)
            {
                strInsert += "?,";
            }
            strInsert = strInsert.Substring(0, strInsert.Length - 1);
            strInsert += ")";

            OleDbCommand sqlver = new OleDbCommand(strInsert, conn_excel);
            // OLE DB binds ? placeholders by position, so parameters are added in column order;
            // each takes its value from the row column named by Caption, which defaults to the
            // column name.
            foreach (DataColumn col in dt.Columns)
            {
                sqlver.Parameters.Add("@" + col.Caption, StringToOleDbType(col.DataType), 0, col.Caption);
            }
            return sqlver;
        }

        private static string GetOleDbConnectionString(string filePath, bool includeHead)
        {
            string strConn = string.Empty;

            if (Path.GetExtension(filePath).Equals(".xlsx"))
            {
                strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties='Excel 12.0;HDR={1}'";
            }
            else
            {
                strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;HDR={1}'";
            }
            // includeHead chooses HDR=Yes or HDR=No; {0} receives the path and {1} the header
            // flag.
            string hdr = includeHead ? "Yes" : "No";
            strConn = string.Format(strConn, filePath, hdr);

            return strConn;
        }
        #endregion

    }
}
