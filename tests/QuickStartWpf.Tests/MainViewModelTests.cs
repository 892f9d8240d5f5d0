/*
 * Checks that running ChangeValuesCommand twice keeps rewriting the 400-by-100 table until its
 * final cell is proposed 4, with cell [0][0] already holding 4 then. The custom context is
 * installed before the view model is built.
 */
namespace WpfApplication1.Tests
{
    using System.Data;
    using System.Threading;
    using Xunit;

    public class MainViewModelTests
    {
        [Fact]
        public void ChangeValuesKeepsRaisingEveryCell()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            var viewModel = new MainViewModel();
            DataTable table = viewModel.Items.Table;
            Assert.Equal(400, viewModel.Items.Count);
            Assert.Equal(100, table.Columns.Count);

            DataRow last = table.Rows[399];
            int firstCell = 0;
            var fourthPassDone = new ManualResetEventSlim();
            table.ColumnChanged += (s, e) =>
            {
                // Row 399 and column ordinal 99 identify the final cell of the table.
                if (e.Row == last && e.Column.Ordinal == 99 && (int)e.ProposedValue == 4)
                {
                    firstCell = (int)table.Rows[0][0];
                    fourthPassDone.Set();
                }
            };
            viewModel.ChangeValuesCommand.Execute(null);
            viewModel.ChangeValuesCommand.Execute(null);
            Assert.True(fourthPassDone.Wait(10000));
            Assert.Equal(4, firstCell);
        }

        /// <summary>
        /// Send runs callbacks inline under a lock; Post keeps the base behaviour of queuing work
        /// to the thread pool.
        /// </summary>
        private class UiContext : SynchronizationContext
        {
            public override void Send(SendOrPostCallback d, object state)
            {
                lock (this)
                {
                    d(state);
                }
            }
        }
    }
}
