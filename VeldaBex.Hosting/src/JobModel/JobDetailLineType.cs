/*
 * Kinds of job detail lines, 0 to 4; the object-progress and error names alias Progress and Error.
 */
namespace VeldaBex.Hosting.JobModel
{
    public enum JobDetailLineType
    {
        Information = 0,
        Progress = 1,
        Error = 2,
        Output = 3,
        Completion = 4,
        SEMObjectProgress = Progress,
        ProgressUpdateObjectData = Progress,
        SEMObjectError = Error,
        ProgressErrorMessage = Error
    }
}
