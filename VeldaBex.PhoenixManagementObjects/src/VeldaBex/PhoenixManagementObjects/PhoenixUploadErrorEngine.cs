/*
 * Turns numeric upload error codes into display text, using a table read once from the embedded
 * UploadErrorList.txt resource. Instance creates the single engine lazily under syncObje, and the
 * private constructor fills the list through LoadErrors. GetErrorMessage accepts either a
 * tab-separated "code and detail" string or a code with its detail. It looks the code up through
 * GetUploadErrorByCode, which falls back to the entry for code 1 when the code is unknown.
 */
namespace VeldaBex.PhoenixManagementObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.IO;

    using com.phoenix.v1;

    public sealed class PhoenixUploadErrorEngine
    {
        private static readonly char DefaultDelimiter = '\t';

        /// <summary>
        /// Created on the first read of Instance and then kept in this static field.
        /// </summary>
        private static PhoenixUploadErrorEngine instance;

        /// <summary>
        ///     记录所有的错误码
        /// </summary>
        private List<PhoenixUploadError> list;

        #region Constructors and Destructors

        /// <summary>
        /// Loads the error table while the engine is being built. A missing resource makes the
        /// StreamReader constructor throw, so the first read of Instance throws as well.
        /// </summary>
        private PhoenixUploadErrorEngine()
        {
            if (this.list == null)
            {
                lock (this)
                {
                    if (this.list == null)
                    {
                        this.LoadErrors();
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Double-checked locking on syncObje. The unlocked test skips the lock once the engine
        /// exists, and the test inside the lock stops two threads from each building one.
        /// </summary>
        public static PhoenixUploadErrorEngine Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncObje)
                    {
                        if (instance == null)
                        {
                            instance = new PhoenixUploadErrorEngine();
                        }
                    }
                }

                return instance;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Linear search for the first entry with this code. An unknown code returns the entry for
        /// code 1 instead, and null only if code 1 is missing too.
        /// </summary>
        public PhoenixUploadError GetUploadErrorByCode(int code)
        {
            var result = this.list.FirstOrDefault(err => err.Code == code);
            if (result == null)
            {
                result = this.list.FirstOrDefault(err => err.Code == 1);
            }

            return result;
        }

        /// <summary>
        /// Expects "code&lt;TAB&gt;detail", and error must be non-null. A string with no tab, or
        /// whose first part is not an int, is returned unchanged. "1234&lt;TAB&gt;disk full"
        /// becomes GetErrorMessage(1234, "disk full"), and any parts after the second are dropped.
        /// </summary>
        public string GetErrorMessage(string error)
        {
            var info = error.Split(DefaultDelimiter);
            if (info.Length < 2)
            {
                return error;
            }

            int code;
            if (int.TryParse(info[0], out code))
            {
                return this.GetErrorMessage(code, info[1]);
            }

            return error;
        }

        /// <summary>
        /// Code -1 passes content through untouched. Otherwise a non-empty detail is appended to
        /// the entry's Content after a full-width comma, so entry text X with detail "d" gives
        /// "X，d". If no entry is found, not even for code 1, the detail alone comes back.
        /// </summary>
        public string GetErrorMessage(int code, string content)
        {
            if (code == -1)
            {
                return content;
            }

            var error = this.GetUploadErrorByCode(code);
            if (error != null)
            {
                var result = error.Content;
                if (!string.IsNullOrEmpty(content))
                {
                    result = result + "，" + content;
                }

                return result;
            }

            return content;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each non-empty line must hold at least four tab-separated fields: an int code, a type
        /// name, a message and a content. A shorter line or a non-numeric code throws and stops the
        /// load. Duplicate codes are all kept, but lookups return the first one.
        /// </summary>
        private void LoadErrors()
        {
            this.list = new List<PhoenixUploadError>();
            Assembly assembly = Assembly.GetExecutingAssembly();
            using (var reader = new StreamReader(assembly.GetManifestResourceStream("VeldaBex.PhoenixManagementObjects.UploadErrorList.txt")))
            {
                string value;
                while ((value = reader.ReadLine()) != null)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        var line = value.Split(DefaultDelimiter);
                        var uploadError = new PhoenixUploadError();
                        uploadError.Code = int.Parse(line[0]);
                        uploadError.Type = this.GetUploadErrorTypeByString(line[1]);
                        uploadError.Message = line[2];
                        uploadError.Content = line[3];

                        this.list.Add(uploadError);
                    }
                }
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so any other name, a lowercase one included, maps
        /// to System.
        /// </summary>
        private PhoenixUploadErrorType GetUploadErrorTypeByString(string value)
        {
            switch (value)
            {
                case "System":
                    return PhoenixUploadErrorType.System;
                case "Account":
                    return PhoenixUploadErrorType.Account;
                case "Plan":
                    return PhoenixUploadErrorType.Plan;
                case "Unit":
                    return PhoenixUploadErrorType.Unit;
                case "Keyword":
                    return PhoenixUploadErrorType.Keyword;
                case "Idea":
                    return PhoenixUploadErrorType.Idea;
                case "Report":
                    return PhoenixUploadErrorType.Report;
                default:
                    return PhoenixUploadErrorType.System;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Lock object for Instance, kept apart from the engine so that it exists before any engine
        /// does.
        /// </summary>
        private static object syncObje = new object();

        #endregion
    }
}
