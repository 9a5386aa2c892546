/*
 * Builds a chain of chart setup steps: each initializer first runs its Previous link in full, then
 * applies its own InitializeCore between BeginInit and EndInit on the chart control, so the
 * earliest link in the chain applies first.
 */
using System.ComponentModel;

namespace VeldaBex.Concert.Reporting.Controls
{
    using DevExpress.XtraCharts;

    public abstract class ChartInitializer
    {
        protected abstract void InitializeCore(ChartControl chartControl);

        public ChartInitializer()
        {
        }

        public ChartInitializer(ChartInitializer previous)
        {
            this.Previous = previous;
        }

        protected ChartInitializer Previous { get; private set; }

        public void Initialize(ChartControl chartControl)
        {
            // A null Previous ends the recursion.
            if (this.Previous != null)
            {
                this.Previous.Initialize(chartControl);
            }

            ((ISupportInitialize)chartControl).BeginInit();
            this.InitializeCore(chartControl);
            ((ISupportInitialize)chartControl).EndInit();
        }
    }
}
