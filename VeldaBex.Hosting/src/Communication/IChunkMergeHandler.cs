/*
 * Contract for joining a list of chunk results back into one object.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Hosting.Communication
{
    public interface IChunkMergeHandler
    {
        Object Merge(List<ChunkResult> chunkResults);
    }
}
