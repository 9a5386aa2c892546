using System;
using VeldaBex.OptionConfig;
using VeldaBex.SEMObjects.Design;
using VeldaBex.Shared.ConfigManage;
using Xunit;

namespace VeldaBex.Tests.Editing
{
    /// <summary>
    /// The property editor panels, which are built and disposed each time the panels are rebuilt.
    /// </summary>
    public class EditorPanelTests
    {
        [Fact]
        public void ADisposedEditorNoLongerFollowsTheClipboard()
        {
            // The editors' shared services read the engine mapping that the launcher normally writes.
            DefaultConfigService.GetConfigService().GetUserConfig<EngineSandBoxSection>().AllMappings.Add(new EngineSandBoxElement { Type = "Phoenix" });
            var editor = new CountingEditor();
            editor.Dispose();

            ClipboardObject.SingletonInstance.CopiedObjects = new SelectedObject();

            Assert.Equal(0, editor.ClipboardChanges);
        }

        [Fact]
        public void AnEditThatFailsLeavesTheEditorTakingUserEdits()
        {
            DefaultConfigService.GetConfigService().GetUserConfig<EngineSandBoxSection>().AllMappings.Add(new EngineSandBoxElement { Type = "Phoenix" });
            using (var editor = new RefusingEditor())
            {
                Assert.Throws<InvalidOperationException>(() => editor.SetName("Shoes"));

                Assert.False(editor.IgnoresEvents);
            }
        }

        private sealed class CountingEditor : SEMObjectEditorBase
        {
            public int ClipboardChanges;

            public CountingEditor() : base(null, null)
            {
            }

            protected override void ChangedClipboard()
            {
                ClipboardChanges++;
            }
        }

        private sealed class RefusingEditor : SEMObjectEditorBase
        {
            public RefusingEditor() : base(null, null)
            {
            }

            public bool IgnoresEvents
            {
                get { return ignoreEvent; }
            }

            public object SetName(string name)
            {
                return SetProperty(new object[] { "Name", name, new SelectedObject() });
            }

            protected override void SetProperty(object selectObject, string propertyName, object currentValue)
            {
                throw new InvalidOperationException("The parent is locked.");
            }
        }
    }
}
