/*
 * Concatenates DataTable chunks, in list order, into one new table shaped like the first chunk; an
 * empty list yields null.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace VeldaBex.Hosting.Communication
{
    public class FileChunkMergeHandler: IChunkMergeHandler
    {
        public object Merge(List<ChunkResult> chunkResults)
        {
            if (chunkResults.Count > 0)
            {
                Converter<ChunkResult, DataTable> converter = item => (DataTable)item.Chunk;
                List<DataTable> chunks = chunkResults.ConvertAll(converter);
                // Clone copies only the schema and ItemArray copies row values, so the result
                // stays valid after the source chunks are disposed; chunks of 100 and 40 rows give
                // 140.
                DataTable data = chunks[0].Clone();
                data.BeginLoadData();

                foreach (DataTable chunk in chunks)
                {
                    foreach (DataRow row in chunk.Rows)
                    {
                        data.Rows.Add(row.ItemArray);
                    }
                }
                data.EndLoadData();

                return data;
            }

            return null;
        }
    }
}
