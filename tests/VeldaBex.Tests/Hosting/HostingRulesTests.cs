using System;
using System.IO;
using System.Runtime.Serialization;
using VeldaBex.Hosting;
using VeldaBex.Hosting.DateModel;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Hosting.MembershipModel;
using Xunit;

namespace VeldaBex.Tests.Hosting
{
    public class HostingRulesTests
    {
        [Fact]
        public void DayIds_CountFrom1996AndMapBack()
        {
            Assert.Equal(1, DateHelper.GetDayId(new DateTime(1996, 1, 1)));
            Assert.Equal(-1, DateHelper.GetDayId(new DateTime(1995, 12, 31)));
            Assert.Equal(new DateTime(2000, 1, 3), DateHelper.GetDateByDayId(DateHelper.GetDayId(new DateTime(2000, 1, 3))));
            Assert.Throws<Exception>(() => DateHelper.GetDateByDayId(0));
        }

        [Fact]
        public void WeekIds_MapBackToTheFirstDayOfTheirWeek()
        {
            Assert.Equal(new DateTime(1996, 1, 1), DateHelper.GetFirstDayofWeekByWeekId(1));
            Assert.Equal(new DateTime(2010, 3, 1), DateHelper.GetFirstDayofWeekByWeekId(DateHelper.GetWeekId(new DateTime(2010, 3, 3))));
        }

        [Fact]
        public void ProgressError_ComesBackThroughTheDataContractSerializer()
        {
            ProgressErrorDetail detail = new ProgressErrorDetail(1001, "failed");
            detail.AddSEMObject(42, "flowers");
            ProgressError error = new ProgressError(3);
            error.AddErrorDetail(detail);

            DataContractSerializer serializer = new DataContractSerializer(typeof(ProgressError));
            ProgressError copy;
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, error);
                stream.Position = 0;
                copy = (ProgressError)serializer.ReadObject(stream);
            }

            Assert.Equal(3, copy.SEMObjectDetailType);
            ProgressErrorDetail received = Assert.Single(copy.ErrorDetails);
            Assert.Equal(1001, received.ErrorCode);
            Assert.Equal(new long[] { 42 }, received.SEMObjectIds);
            Assert.Equal(new[] { "flowers" }, received.SemobjectNames);
        }

        [Fact]
        public void TranslateMessage_FallsBackToTheUnknownErrorText()
        {
            string unknown = MessageTranslator.TranslateMessage(20000002);

            Assert.Equal("DBODBC_ERROR", MessageTranslator.TranslateMessage(15000146));
            Assert.Equal(unknown, MessageTranslator.TranslateMessage(99999999));
            Assert.Equal(unknown, MessageTranslator.TranslateMessage(1001, 7));
        }

        [Fact]
        public void RegistrationPassword_IsTheSameThroughTheBaseType()
        {
            UserDefinition user = new UserRegistrationInfo { Password = "secret" };

            Assert.Equal("secret", user.Password);
        }
    }
}
