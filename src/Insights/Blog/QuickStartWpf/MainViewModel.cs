/*
 * Builds a 400-row, 100-column table of integer zeros, exposes it as a view, and offers a command
 * that starts a background task which keeps adding one to every cell on the captured
 * synchronization context.
 */
namespace WpfApplication1
{
    using System.Data;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Telerik.Windows.Controls;

    public class MainViewModel : ViewModelBase
    {
        private DataTable _data;

        public MainViewModel()
        {
            this._data = new DataTable();
            for (int c = 0; c < 100; c++)
            {
                // Every column is typed int, so the cast in changeValues holds.
                this._data.Columns.Add(new DataColumn(string.Format("Column{0}", c), typeof(int)));
            }

            for (int i = 0; i < 400; i++)
            {
                DataRow dr = this._data.NewRow();
                for (int j = 0; j < 100; j++)
                {
                    dr[string.Format("Column{0}", j)] = 0;
                }
                this._data.Rows.Add(dr);
            }            
   
        }

        public DataView Items
        {
            // The default view reads the table directly, so cell changes show through Items.
            get { return this._data.DefaultView; }
        }

        private DelegateCommand _changeValuesCommand;
        public DelegateCommand ChangeValuesCommand
        {
            get
            {
                // The command is created on first access and then reused.
                return this._changeValuesCommand ?? (
                    this._changeValuesCommand = new DelegateCommand(o => this.changeValues()));
            }
        }

        private void changeValues()
        {
            // Captured on the calling thread before the task starts, so the task can hand work
            // back to it.
            var context = SynchronizationContext.Current;
            var task = new Task(() => {
                while (true)
                {
                    // Send waits for each pass to finish before looping again; after three passes
                    // every cell holds 3.
                    context.Send(o =>
                    {
                        foreach (DataRow r in _data.Rows)
                        {
                            for (int i = 0; i < r.ItemArray.Count(); i++)
                            {
                                r[i] = (int)r[i] + 1;
                            }
                        }
                    }, null);
                }                
            });

            task.Start();
            

        }

    }
}
