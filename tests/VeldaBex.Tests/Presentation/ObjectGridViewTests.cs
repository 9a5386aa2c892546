using VeldaBex.Concert.Design;
using Xunit;

namespace VeldaBex.Tests.Presentation
{
    public class ObjectGridViewTests
    {
        [Fact]
        public void SelectItemIsReadBackAfterAnEmptySelectionWasRead()
        {
            using (var grid = new SEMObjectGridView())
            {
                grid.InitSelecterStyle();
                grid.InitializeItems(new[] { "1", "2", "3" }, new[] { "one", "two", "three" });
                grid.ClearSelection();
                grid.GetSelectCode();

                grid.SelectItem(new[] { "2" });

                Assert.Equal(new[] { "2" }, grid.GetSelectCode());
                Assert.Equal(new[] { "two" }, grid.GetSelectDisplayName());
            }
        }
    }
}
