/*
 * Map of update details keyed by string, stored as ServiceStack.Text TypeSerializer text in
 * "Upgrade.trbp" inside the "Upgrade" folder of the application base. Static readers build it from
 * a stream or a file, and GetDefault reads the default file. The Save methods write it and
 * DeleteDefault removes the default file.
 */
using System.Collections.Generic;
using System.IO;
using ServiceStack.Text;

namespace VeldaBex.Concert.Updating
{
    public class UpdateDetailDictionary : Dictionary<string, UpdateDetail>
    {
        internal const string DefaultFileName = "Upgrade.trbp";
        public static UpdateDetailDictionary FromStream(Stream stream)
        {
           return TypeSerializer.DeserializeFromStream<UpdateDetailDictionary>(stream);
        }

        public static UpdateDetailDictionary FromFile(string fileName)
        {
            using (Stream stream = File.OpenRead(fileName))
            {
                return UpdateDetailDictionary.FromStream(stream);
            }
        }

        /// <summary>
        /// Never returns null. A missing, unreadable or unparsable file yields an empty dictionary,
        /// and so does a null result from deserialization.
        /// </summary>
        public static UpdateDetailDictionary GetDefault()
        {
            UpdateDetailDictionary dictionary = null;
            string path = ConcertApplicationContext.ApplicationBase;
            path = Path.Combine(path, "Upgrade");
            path = Path.Combine(path, UpdateDetailDictionary.DefaultFileName);
            try
            {
                if (File.Exists(path))
                {
                    dictionary = UpdateDetailDictionary.FromFile(path);
                }
            }
            catch
            {
            }

            return dictionary ?? new UpdateDetailDictionary();
        }

        public void Save(Stream stream)
        {
            // A null stream is ignored and nothing is written.
            if (stream != null)
            {
                TypeSerializer.SerializeToStream<UpdateDetailDictionary>(this, stream);
            }
        }

        public void Save(string fileName)
        {
            using (Stream stream = File.Create(fileName))
            {
                this.Save(stream);
            }
        }

        /// <summary>
        /// Creates the Upgrade folder if needed, then replaces any existing default file, since
        /// File.Create truncates.
        /// </summary>
        public void SaveDefault()
        {
            string path = ConcertApplicationContext.ApplicationBase;
            path = Path.Combine(path, "Upgrade");
            path = Path.Combine(path, UpdateDetailDictionary.DefaultFileName);
            FileInfo file = new FileInfo(path);
            if (!file.Directory.Exists)
            {
                file.Directory.Create();
            }
            this.Save(path);
        }

        /// <summary>
        /// Does nothing when the default file is absent.
        /// </summary>
        public static void DeleteDefault()
        {
            string path = ConcertApplicationContext.ApplicationBase;
            path = Path.Combine(path, "Upgrade");
            path = Path.Combine(path, UpdateDetailDictionary.DefaultFileName);
            FileInfo file = new FileInfo(path);
            if (file.Exists)
            {
                file.Delete();
            }
        }
    }
}
