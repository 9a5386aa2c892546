using System;
using VeldaBex.Shared.MessageTranslator;
using Xunit;
using Manager = VeldaBex.Concert.StringManager.StringManager;

namespace VeldaBex.Tests.Presentation
{
    [Collection("StringManager")]
    public class MessageTranslatorTests : IDisposable
    {
        public MessageTranslatorTests()
        {
            Manager.Current.Load(new StringTable()
                .Int(1)
                .Section("Base", 0, 1)
                    .Section("Business", 0, 1)
                        .Section("ErrorMessage", 2, 0)
                            .Item("A11001001", "账户不存在")
                            .Item("Q10090005", "未知错误")
                .ToStream());
        }

        public void Dispose()
        {
            Manager.Current.Load(StringTable.Empty());
        }

        [Fact]
        public void ServerErrorCodeIsTranslatedFromTheErrorMessageStrings()
        {
            Assert.Equal("账户不存在", new AFSMessageTranslator().Translate(11001001));
        }

        [Fact]
        public void UnknownErrorCodeGetsTheGenericErrorText()
        {
            Assert.Equal("未知错误", AFSMessageTranslator.TranslateMessage(0, 99999999));
        }
    }
}
