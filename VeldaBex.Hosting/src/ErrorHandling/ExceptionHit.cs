/*
 * Decides whether an exception stands for type T. It matches a T thrown locally, a
 * FaultException<ExceptionDetail> whose detail type name equals T's full name, or a
 * FaultException<T>.
 */
using System;
using System.ServiceModel;

namespace VeldaBex.Hosting.ErrorHandling
{
    public class ExceptionHit<T> : IExceptionHit
    {
        public Boolean IsMatch(Exception ex)
        {
            return ex != null && (IsLocalException(ex) || IsMatchGenericException(ex) || IsMatchUserDefinedException(ex));
        }

        private static Boolean IsLocalException(Exception ex)
        {
            return ex is T;
        }

        private static Boolean IsMatchGenericException(Exception ex)
        {
            FaultException<ExceptionDetail> fe = ex as FaultException<ExceptionDetail>;
            // This is an exact, case-sensitive name comparison, so a subclass of T reported
            // through ExceptionDetail does not match, unlike the local is-check.
            return fe != null && (String.Compare(fe.Detail.Type, typeof(T).FullName) == 0);
        }

        private static Boolean IsMatchUserDefinedException(Exception ex)
        {
            return ex is FaultException<T>;
        }
    }
}
