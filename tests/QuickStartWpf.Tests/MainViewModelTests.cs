namespace WpfApplication1.Tests
{
    using System.Data;
    using System.Linq;
    using System.Threading;
    using Xunit;

    public class MainViewModelTests
    {
        [Fact]
        public void ChangeValuesKeepsRaisingEveryCell()
        {
            var viewModel = new MainViewModel();
            DataTable table = viewModel.Items.Table;
            Assert.Equal(400, viewModel.Items.Count);
            Assert.Equal(100, table.Columns.Count);
            Assert.All(table.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray), v => Assert.Equal(0, v));

            DataRow last = table.Rows[399];
            var secondPassDone = new ManualResetEventSlim();
            table.ColumnChanged += (s, e) =>
            {
                if (e.Row == last && e.Column.ColumnName == "Column99" && (int)e.ProposedValue == 2)
                {
                    secondPassDone.Set();
                }
            };
            viewModel.ChangeValuesCommand.Execute(null);

            Assert.True(secondPassDone.Wait(10000));
        }
    }
}
