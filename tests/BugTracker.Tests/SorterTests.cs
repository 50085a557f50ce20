/*
 * Checks that a default Sorter gives the SQL direction ASC, and that a column with a descending
 * direction survives a round trip through ObjectStateFormatter, the serializer ASP.NET uses for
 * view state.
 */
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using BugTracker.BTGridView;
using Xunit;

namespace BugTracker.Tests
{
    public class SorterTests
    {
        [Fact]
        public void Sorter_GivesSqlDirectionAndSurvivesViewState()
        {
            Assert.Equal("ASC", new Sorter().GetDirection());
            var formatter = new ObjectStateFormatter();
            var restored = (Sorter)formatter.Deserialize(
                formatter.Serialize(new Sorter("Name", SortDirection.Descending)));
            Assert.Equal("Name", restored.Column);
            Assert.Equal("DESC", restored.GetDirection());
        }
    }
}
