/*
 * Holds one upload error as data: its numeric code, message, related content and category.
 */
using System;

namespace VeldaBex.PhoenixManagementObjects
{
    public class PhoenixUploadError
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public string Content { get; set; }
        public PhoenixUploadErrorType Type { get; set; }
    }
}
