/*
 * Downloads conversion figures for one account and date range from a remote reporting service and
 * writes them into that account's local SQLite database. Downlaod drives the steps in order: it
 * calls GetConversionReport through a channel pool, turns the returned bytes into a DataSet
 * through Decompress and RetrieveDataSetDecompress, then passes the tables to
 * UpdateConversionData. UpdateConversionData replaces the range's rows in the account, campaign,
 * ad group and keyword daily tables inside one transaction. Each stage change goes through the
 * Status setter, which raises the progress event for subscribers. The Cancel flag is checked only
 * between stages, so a service call or database write that has already started runs to its end
 * first.
 */
using System;
using System.Data;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Hosting.Services;
using VeldaBex.Hosting.ErrorHandling;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// One instance covers one chunk of dates. The constructor fixes the advertiser, account and
    /// range, and no public member changes them afterwards.
    /// </summary>
    internal class ConversionDownloader
    {
        /// <summary>
        /// Both ends of the chunk are included: they go unchanged into the service request, the
        /// DELETE conditions and the day-by-day loop that fills Dates_g.
        /// </summary>
        DateTime startDate;
        DateTime endDate;
        SEMAccountBase account;
        long advertiserId;
        /// <summary>
        /// Passed to ChannelPoolWrapper on every service call; being static, these values are the
        /// same for all instances.
        /// </summary>
        static string serviceName = "ReportingService";
        static int retryTimes = 1;
        /// <summary>
        /// Backing delegate for ProgressEventHandler; the Status setter raises it.
        /// </summary>
        event EventHandler<SEMManagementProgressEventArgs> progressEvent;

        /// <summary>
        /// Set through Cancel and read only at the checks between the stages of Downlaod.
        /// </summary>
        bool isCancel;
        SEMObjectProgressType status;
        public event EventHandler<SEMManagementProgressEventArgs> ProgressEventHandler
        {
            add { progressEvent += value; }
            remove { progressEvent -= value; }
        }

        public bool Cancel
        {
            get { return this.isCancel; }
            set { this.isCancel = value; }
        }

        public SEMObjectProgressType Status
        {
            get { return status; }
            // The value is stored before the event is raised, so a handler that reads Status (as
            // the provider's handler does) sees the new stage, not the previous one.
            set
            {
                status = value;

                // With no subscribers the stage is only stored.
                if (progressEvent != null)
                {
                    progressEvent(this, new SEMManagementProgressEventArgs(account, status.ToString()));
                }
            }
        }

        public ConversionDownloader(long advertiserId, DateTime startDate, DateTime endDate, SEMAccountBase account)
        {
            this.advertiserId = advertiserId;
            this.startDate = startDate;
            this.endDate = endDate;
            this.account = account;
        }

        public DateTime StartDate
        {
            get { return this.startDate; }
            private set { this.startDate = value; }
        }

        public DateTime EndDate
        {
            get { return this.endDate; }
            private set { this.endDate = value; }
        }

        /// <summary>
        /// Reports Downloading, then DataExported, then Completed. Any exception is caught here and
        /// reported as Failed, so callers learn of failure through the progress event rather than
        /// through an exception. A cancel found at one of the checks returns early, and Completed
        /// is never reported for that chunk.
        /// </summary>
        public void Downlaod()
        {
            // Created up front rather than left null, so the finally block can clear and dispose
            // it even when the service call fails before data is replaced.
            System.Data.DataSet data = new System.Data.DataSet();
            byte[] binaryData;

            try
            {
                if (isCancel) { return; }

                Status = SEMObjectProgressType.PhoenixConversionDownloadingDownloading;

                // Blocks until the report arrives. The lambda asks for this advertiser, account
                // and range, and the bytes it returns must be gzip-compressed serialized DataSet
                // data, because that is the only form the next step can read.
                binaryData = ChannelPoolWrapper<ApplicationServices.IReportingService>.Using(
                    serviceName, 
                    retryTimes,
                    client => client.GetConversionReport(advertiserId, this.account.ID, startDate, endDate),
                    new ExceptionHit<AFSSqlFault>());
                
                // The checks sit between stages because the service call and the database write
                // cannot be interrupted from this method.
                if (isCancel) { return; }

                data = this.RetrieveDataSetDecompress(binaryData);

                if (isCancel) { return; }

                // Raised before the write starts, so a subscriber sees DataExported while the
                // SQLite update is still running.
                Status = SEMObjectProgressType.PhoenixConversionDownloadingDataExported;
                UpdateConversionData(this.account.ID, data);
            }
            catch (System.Exception e)
            {
                // This return skips the Completed report below; the finally block still runs
                // first.
                Status = SEMObjectProgressType.PhoenixConversionDownloadingFailed;
                return;
            }
            finally
            {
                // Runs after success, failure and every early return, and releases the byte array
                // and the DataSet.
                binaryData = null;
                GC.Collect();
                data.Clear();
                data.Dispose();
            }

            Status = SEMObjectProgressType.PhoenixConversionDownloadingCompleted;
        }

        /// <summary>
        /// Replaces the stored conversions for startDate through endDate with the rows of the
        /// DataSet tables Account, Campaign, Adgroup and Keyword, processed in that order, on the
        /// account's own database. All deletes and inserts share one command and one transaction.
        /// An exception inside the work is caught in this method, written to the console and rolled
        /// back.
        /// </summary>
        void UpdateConversionData(long accountId, System.Data.DataSet dataSet)
        {
            string connectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            using (dataSet) // to fix SQLite freeze when DataSet will colected by the GC
            {
                using (var connObj = VeldaBex.Concert.SQLiteManager.SQLiteConnectionManager.GetConnection(connectionString))
                {
                    DbConnectionWrapperExtension.DoProcedureCall(connObj,
                        () =>
                        {
                            using (var cmd = connObj.CreateCommand(DbOperationMode.WriteWithoutTransaction))
                            using (System.Data.Common.DbTransaction transObj = connObj.BeginTransaction())
                            {
                                cmd.Transaction = transObj;
                                // Each flag is set only after its CREATE succeeds, so the finally
                                // block drops only the temp tables that exist.
                                bool dropDate = false;
                                bool dropAccountTemp = false;

                                //this code don't have to be fast, embarrasingly slow
                                System.Text.StringBuilder exeResult = new System.Text.StringBuilder(2048);

                                DataTable table = new DataTable();

                                string sqlCmd = "";

                                try
                                {
                                    #region account
                                    //Account start
                                    table = dataSet.Tables["Account"];
                                    // The range is cleared before inserting, so running the same
                                    // dates again replaces their rows instead of adding
                                    // duplicates. The condition text from
                                    // CuteHelper.GetDateFilterText is appended directly to the
                                    // statement.
                                    sqlCmd = "DELETE FROM tblConvPhoenixAccount_daily WHERE " + CuteHelper.GetDateFilterText(startDate, endDate);

                                    cmd.CommandText = sqlCmd;
                                    cmd.ExecuteNonQuery();

                                    //Create and populate temp table for account conversion in a given period of time
                                    cmd.CommandText = "CREATE TEMP TABLE Dates_g(date integer);";
                                    cmd.ExecuteNonQuery();
                                    dropDate = true;

                                    // Adds one row per calendar day of the range, both ends
                                    // included, stored as Unix seconds through strftime('%s'). For
                                    // example, day 0 to day 6 gives 7 rows. These rows drive the
                                    // gap filling in the final account insert.
                                    cmd.CommandText = "INSERT INTO Dates_g values(strftime('%s',@Date));";
                                    // The parameter is added once and only its value changes on
                                    // each pass.
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Date"));
                                    for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
                                    {
                                        cmd.Parameters["@Date"].Value = CuteHelper.FormatFilterDate(date);
                                        cmd.ExecuteNonQuery();
                                    }

                                    exeResult.Length = 0;

                                    // Staging table for the Account rows. They are not inserted
                                    // straight into the daily table because the final INSERT must
                                    // join them against Dates_g.
                                    cmd.CommandText = " CREATE TEMP TABLE tblTempAccount(Date integer not null,ConvStepId bigint not null,Conversions bigint,Revenue real) ";
                                    cmd.ExecuteNonQuery();
                                    dropAccountTemp = true;

                                    cmd.CommandText = "INSERT INTO tblTempAccount (Date, ConvStepId, Conversions, Revenue) VALUES (strftime('%s',@Date), @ConvStepId, @Conversions, @Revenue)";
                                    // Removes the @Date parameter left over from the Dates_g
                                    // insert before this statement's four parameters are added.
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Date"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@ConvStepId"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Conversions"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Revenue"));

                                    foreach (DataRow row in table.Rows)
                                    {
                                        // Each cast throws if a cell is DBNull or of another type,
                                        // and that aborts the whole update through the catch
                                        // below.
                                        cmd.Parameters["@Date"].Value = (DateTime)row["Date"];
                                        cmd.Parameters["@ConvStepId"].Value = (long)row["ConvStepId"];
                                        cmd.Parameters["@Conversions"].Value = (long)row["Conversions"];
                                        cmd.Parameters["@Revenue"].Value = row["Revenue"] ?? (double)row["Revenue"];
                                        cmd.ExecuteNonQuery();
                                    }

                                    // The left join from Dates_g puts every day of the range into
                                    // the account table, even days with no conversions. Such days
                                    // get ConvStepId -1 and null Conversions and Revenue. For
                                    // example, a 3-day range with data only for the middle day
                                    // gives three rows. A day with two conversion steps gives two
                                    // rows for that day.
                                    exeResult.Append(" INSERT INTO tblConvPhoenixAccount_daily(Date, ConvStepId, Conversions, Revenue)")
                                            .Append(" SELECT T2.Date, CASE WHEN T1.ConvStepId IS NULL THEN -1 ELSE T1.ConvStepId END, T1.Conversions, T1.Revenue ")
                                            .Append(" FROM Dates_g t2 left join tblTempAccount t1 on t1.Date=t2.date ");

                                    cmd.CommandText = exeResult.ToString();
                                    cmd.ExecuteNonQuery();
                                    //Account end
                                    #endregion

                                    #region campaign
                                    //Campaign
                                    exeResult.Length = 0;

                                    table = dataSet.Tables["Campaign"];

                                    // Campaign, ad group and keyword rows are inserted straight
                                    // from the DataSet with no gap filling, so days without data
                                    // have no rows in these tables.
                                    sqlCmd = "DELETE FROM tblConvPhoenixCampaign_daily WHERE " + CuteHelper.GetDateFilterText(startDate, endDate);

                                    cmd.CommandText = sqlCmd;
                                    cmd.ExecuteNonQuery();

                                    // Dates are converted to Unix seconds with strftime here too,
                                    // so all four tables share one date format.
                                    cmd.CommandText = "INSERT INTO tblConvPhoenixCampaign_daily (Date,Id, ConvStepId, Conversions, Revenue) VALUES (strftime('%s',@Date),@Id, @ConvStepId, @Conversions, @Revenue)";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Date"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@ConvStepId"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Conversions"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Revenue"));

                                    foreach (DataRow row in table.Rows)
                                    {
                                        cmd.Parameters["@Date"].Value = (DateTime)row["Date"];
                                        cmd.Parameters["@Id"].Value = (long)row["Id"];
                                        cmd.Parameters["@ConvStepId"].Value = (long)row["ConvStepId"];
                                        cmd.Parameters["@Conversions"].Value = (long)row["Conversions"];
                                        cmd.Parameters["@Revenue"].Value = row["Revenue"] ?? (double)row["Revenue"];
                                        cmd.ExecuteNonQuery();
                                    }
                                    //Campaign end
                                    #endregion

                                    #region adgroup

                                    //Adgroup  
                                    table = dataSet.Tables["Adgroup"];

                                    // Same delete-then-insert pattern as for campaigns, with
                                    // CampaignId added to each row.
                                    sqlCmd = "DELETE FROM tblConvPhoenixAdGroup_daily WHERE " + CuteHelper.GetDateFilterText(startDate, endDate);

                                    cmd.CommandText = sqlCmd;
                                    cmd.ExecuteNonQuery();

                                    cmd.CommandText = "INSERT INTO tblConvPhoenixAdGroup_daily (Date, Id, CampaignId,ConvStepId, Conversions, Revenue) VALUES (strftime('%s',@Date), @Id, @CampaignId,@ConvStepId, @Conversions, @Revenue)";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Date"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@CampaignId"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@ConvStepId"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Conversions"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Revenue"));

                                    foreach (DataRow row in table.Rows)
                                    {
                                        cmd.Parameters["@Date"].Value = (DateTime)row["Date"];
                                        cmd.Parameters["@Id"].Value = (long)row["Id"];
                                        cmd.Parameters["@CampaignId"].Value = (long)row["CampaignId"];
                                        cmd.Parameters["@ConvStepId"].Value = (long)row["ConvStepId"];
                                        cmd.Parameters["@Conversions"].Value = (long)row["Conversions"];
                                        cmd.Parameters["@Revenue"].Value = row["Revenue"] ?? (double)row["Revenue"];
                                        cmd.ExecuteNonQuery();
                                    }
                                    //Adgroup end
                                    #endregion

                                    #region keyword

                                    //KEYWORD                             
                                    table = dataSet.Tables["Keyword"];

                                    // Same pattern again, with AdGroupId and CampaignId carried on
                                    // each keyword row.
                                    sqlCmd = "DELETE FROM tblConvPhoenixKeyword_daily WHERE " + CuteHelper.GetDateFilterText(startDate, endDate);

                                    cmd.CommandText = sqlCmd;
                                    cmd.ExecuteNonQuery();

                                    cmd.CommandText = "INSERT INTO tblConvPhoenixKeyword_daily (Date, Id, AdGroupId, CampaignId,ConvStepId, Conversions, Revenue) VALUES (strftime('%s',@Date),@Id, @AdGroupId, @CampaignId, @ConvStepId, @Conversions, @Revenue)";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Date"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@AdGroupId"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@CampaignId"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@ConvStepId"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Conversions"));
                                    cmd.Parameters.Add(SQLiteHelper.MakeParam("@Revenue"));

                                    foreach (DataRow row in table.Rows)
                                    {
                                        cmd.Parameters["@Id"].Value = (long)row["Id"];
                                        cmd.Parameters["@AdGroupId"].Value = (long)row["AdGroupId"];
                                        cmd.Parameters["@CampaignId"].Value = (long)row["CampaignId"];
                                        cmd.Parameters["@Date"].Value = (DateTime)row["Date"];
                                        cmd.Parameters["@ConvStepId"].Value = (long)row["ConvStepId"];
                                        cmd.Parameters["@Conversions"].Value = (long)row["Conversions"];
                                        cmd.Parameters["@Revenue"].Value = row["Revenue"] ?? (double)row["Revenue"];
                                        cmd.ExecuteNonQuery();
                                    }
                                    //keyword end
                                    #endregion
                                }
                                catch (Exception e)
                                {
                                    // Rolls back everything from the first DELETE onwards, so none
                                    // of the partial deletes or inserts for this range are kept.
                                    // The error goes only to the console.
                                    transObj.Rollback();
                                    System.Console.WriteLine(e.Message);
                                }
                                finally
                                {
                                    // At this point table refers to whichever DataSet table was
                                    // reached last, so clearing it also empties that table inside
                                    // dataSet.
                                    table.Clear();
                                    table.Dispose();

                                    // Errors from the drops are swallowed so that cleanup cannot
                                    // replace the outcome above. Because CREATE TEMP TABLE here
                                    // has no IF NOT EXISTS, a later run on a connection where
                                    // these tables still existed would fail.
                                    try
                                    {
                                        if (dropDate)
                                        {
                                            cmd.CommandText = "drop table if exists Dates_g";
                                            cmd.ExecuteNonQuery();
                                        }
                                        if (dropAccountTemp)
                                        {
                                            cmd.CommandText = "drop table if exists tblTempAccount";
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                    catch
                                    {
                                        //NOP
                                    }
                                }
                                transObj.Commit();
                            }
                        });
                }

                dataSet.Clear();
                dataSet.Dispose();
            }
        }

        /// <summary>
        /// Decompresses the bytes and deserializes them with BinaryFormatter. DataSetBinder makes
        /// deserialization throw SerializationException for any type outside mscorlib, System,
        /// System.Data and System.Xml.
        /// </summary>
        public DataSet RetrieveDataSetDecompress(byte[] binaryData)
        {
            DataSet ds = null;
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(this.Decompress(binaryData)))
            {
                System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Binder = new DataSetBinder();
                var output = formatter.Deserialize(stream);
                ds = (DataSet)output;
                ((DataSet)output).Dispose();
            }
            return ds;
        }

        /// <summary>
        /// Gunzips a whole byte array in memory, reading at most 1024 bytes per Read until Read
        /// returns 0. A null array throws at data.Length, and input that is not gzip makes
        /// GZipStream throw InvalidDataException.
        /// </summary>
        public byte[] Decompress(byte[] data)
        {
            byte[] decompressedBytes;

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                ms.Write(data, 0, data.Length);
                // Rewinds after writing; without this the GZipStream would start reading at the
                // end of the stream and find nothing.
                ms.Position = 0;

                // leaveOpen is true, so ms is disposed only by its own using block.
                using (System.IO.Compression.GZipStream decompresionStream = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Decompress, true))
                {
                    byte[] dataTransfer = new byte[1024]; int nRead;// building bufer length for more memory and performance

                    using (System.IO.MemoryStream ms2 = new System.IO.MemoryStream())
                    {
                        //copy the decompressed data to a new stream
                        nRead = decompresionStream.Read(dataTransfer, 0, dataTransfer.Length);

                        while (nRead > 0)
                        {
                            ms2.Write(dataTransfer, 0, nRead);
                            nRead = decompresionStream.Read(dataTransfer, 0, dataTransfer.Length);
                        }

                        decompressedBytes = ms2.ToArray();
                    }

                    dataTransfer = new byte[0];
                }
            }
            System.GC.Collect();
            return decompressedBytes;
        }

        /// <summary>
        /// Decides which types BinaryFormatter may create while reading the report; every type it
        /// is asked for must come from one of four framework assemblies.
        /// </summary>
        sealed class DataSetBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Takes the assembly name up to its first comma. For example, "System.Data,
                // Version=..., Culture=neutral" gives "System.Data". A null assembly name becomes
                // an empty string and so ends at the exception.
                string simpleName = assemblyName == null ? "" : assemblyName.Split(',')[0].Trim();

                if (simpleName == "mscorlib" || simpleName == "System" || simpleName == "System.Data" || simpleName == "System.Xml")
                {
                    // Rebuilds the full assembly-qualified name from the parts the stream carried,
                    // so the type resolves against that exact name.
                    return Type.GetType(typeName + ", " + assemblyName);
                }

                throw new System.Runtime.Serialization.SerializationException("Unexpected type in conversion data: " + typeName);
            }
        }
    }
}
