/*
 * Wire envelope for one chunk: its index plus an untyped payload limited to the listed known
 * types. Disposing the envelope also disposes the payload when that payload is IDisposable.
 * ChunkResult<T> rewraps a received envelope so the payload can be read as T.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using VeldaBex.Hosting.Services.PersistenceService;

namespace VeldaBex.Hosting.Communication
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    [KnownType(typeof(List<AFSCommandResultRow>))]
    [KnownType(typeof(AFSCommandResultRow))]
    [KnownType(typeof(AFSCommandResultNullField))]
    [KnownType(typeof(List<List<AFSCommandResultRow>>))]
    [KnownType(typeof(DataTable))]
    public class ChunkResult: IDisposable
    {
        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public object Chunk { get; set; }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Chunk is cleared after disposal, so a second Dispose call does nothing.
                if (Chunk != null)
                {
                    IDisposable disp = Chunk as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                    Chunk = null;
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    public class ChunkResult<T>: ChunkResult
    {
        public ChunkResult(ChunkResult chunkResult)
        {
            Index = chunkResult.Index;
            base.Chunk = chunkResult.Chunk;
        }

        /// <summary>
        /// Hides the base property. Through a ChunkResult reference you see the raw object; through
        /// ChunkResult&lt;T&gt;, a payload of another type reads as default(T).
        /// </summary>
        public new T Chunk
        {
            get
            {
                return base.Chunk is T ? (T)base.Chunk : default(T);
            }
            set
            {
                base.Chunk = value;
            }
        }

        public bool IsValid
        {
            get
            {
                // Checks only that the payload is non-null, not that it is a T.
                return base.Chunk != null;
            }
        }
    }
}
