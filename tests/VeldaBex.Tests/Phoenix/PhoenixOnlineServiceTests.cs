using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using com.phoenix.vLatest;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;
using Xunit;

namespace VeldaBex.Tests.Phoenix
{
    /// <summary>
    /// How PhoenixOnlineService (VeldaBex.Concert.Phoenix.PhoenixManagementObjects) turns the failures of a SOAP response header into the
    /// errors it raises. Both helpers are private; every service call of the class ends in one.
    /// </summary>
    public class PhoenixOnlineServiceTests
    {
        private static object CallPrivate(string name, params object[] args)
        {
            var method = typeof(PhoenixOnlineService).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                return method.Invoke(null, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        [Fact]
        public void ReportHeaderFailuresAreRaisedWithTheirCodes()
        {
            var header = new ResHeader
            {
                failures = new[]
                {
                    new Failure { code = 901001, message = "report too large", position = "_sys" },
                    new Failure { code = 901002, message = "date out of range", position = "_sys" }
                }
            };
            var request = new ReportRequestType { startDate = new DateTime(2026, 1, 1), endDate = new DateTime(2026, 1, 1) };

            var ex = Assert.Throws<SEMObjectOnlineServiceException>(() => CallPrivate("ValidateServiceResponse", header, request));

            Assert.Equal("\r\nreport too large\r\ndate out of range", ex.Message);
            var inner = Assert.IsType<SearchEngineException>(ex.InnerException);
            Assert.Equal(new[] { 901001, 901002 }, inner.Errors.Keys.Select(e => e.ErrorCode).OrderBy(c => c).ToArray());
        }

        [Fact]
        public void UploadFailureIsChargedToTheObjectItsPositionNames()
        {
            var keywords = new List<SEMObjectBase> { new PhoenixOrderItem(11) { Name = "first" }, new PhoenixOrderItem(12) { Name = "second" } };
            var header = new ResHeader
            {
                failures = new[] { new Failure { code = 801234, message = "price too high", position = "keywordTypes[1].price", content = "" } }
            };
            var failed = new Dictionary<SEMObjectBase, List<Failure>>();
            var error = new SearchEngineException();

            CallPrivate("CollectErrorMessage", header, failed, error, new StringBuilder(), keywords);

            Assert.Same(keywords[1], failed.Keys.Single());
            var errorObject = error.Errors.Single().Value.Single();
            Assert.Equal(12, errorObject.Id);
            Assert.Equal("second", errorObject.Name);
        }

        [Fact]
        public void CallThatFailsOnEveryTryRaisesItsLastError()
        {
            var service = new PhoenixOnlineService { WaitMSecOnTimeoutException = 0 };
            var method = typeof(PhoenixOnlineService).GetMethod("DoProcedureCall", BindingFlags.NonPublic | BindingFlags.Instance);
            int tries = 0;
            Action upload = () => { tries++; throw new WebException("unable to connect"); };

            var ex = Assert.Throws<TargetInvocationException>(() => method.Invoke(service, new object[] { upload }));

            Assert.IsType<WebException>(ex.InnerException);
            Assert.Equal(3, tries);
        }
    }
}
