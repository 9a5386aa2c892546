/*
 * Describes a stored result split into chunks, with its id, total length, chunk size and chunk
 * type, and works out the chunk count the first time it is read.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.JobModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class ResultManifest
    {
        private int chunkCount;

        [DataMember]
        public long ResultId { get; set; }

        [DataMember]
        public int Length { get; set; }

        [DataMember]
        public int ChunkSize { get; set; }

        [DataMember]
        public string ChunkType { get; set; }

        public int ChunkCount { 
            get{
                if (chunkCount == 0 && Length > 0)
                {
                    // Integer division drops any remainder, and a nonzero result is kept in
                    // chunkCount. Length 2500 with ChunkSize 1000 gives 2. Length 500 gives 0,
                    // which is raised to 1. Length 0 leaves the count at 0.
                    chunkCount = Length / ChunkSize;
                    if (chunkCount == 0)
                    {
                        chunkCount = 1;
                    }
                }

                return chunkCount;
            }
        }
    }
}
