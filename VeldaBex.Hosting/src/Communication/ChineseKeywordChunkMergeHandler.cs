/*
 * Merges chunked query results by copying the rows of every chunk's DataTable, in list order, into
 * one table that has the first chunk's schema.
 */
using System.Collections.Generic;
using System.Data;

namespace VeldaBex.Hosting.Communication
{
    public class ChineseKeywordChunkMergeHandler : IChunkMergeHandler
    {
        public object Merge(List<ChunkResult> chunkResults)
        {
            if (chunkResults.Count > 0)
            {
                // Every chunk must hold a DataTable, or the cast throws InvalidCastException.
                // Every table must also have a column layout that matches the first one.
                List<DataTable> sumDataTables = chunkResults.ConvertAll<DataTable>(src => (DataTable)src.Chunk);
                // Clone copies only the schema (columns and constraints), not the rows.
                DataTable destTable = sumDataTables[0].Clone();
                // Turns off notifications, index upkeep and constraint checks while rows are added
                // in bulk. EndLoadData turns them back on.
                destTable.BeginLoadData();
                foreach (DataTable sumTable in sumDataTables)
                {
                    foreach (DataRow row in sumTable.Rows)
                    {
                        destTable.Rows.Add(row.ItemArray);
                    }
                }
                destTable.EndLoadData();
                return destTable;
            }
            // An empty list yields null rather than an empty table, because no schema is available
            // to clone.
            return null;
        }
    }
}
