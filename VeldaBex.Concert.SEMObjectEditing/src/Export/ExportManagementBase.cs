using System.Collections.Generic;
using System.Data;
using System.Linq;
using VeldaBex.Concert.Common.Static;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectEditing.Export
{
    /// <summary>
    /// Base of the engines' exporters: builds a table of the selected objects, or of their daily
    /// performance, and writes it to the file named by the export parameter.
    /// </summary>
    public abstract class ExportManagementBase : IProgressReporter
    {
        protected ISEMObjectsProvider provider;
        protected IReportsProvider reportProvider;
        protected IEnumerable<SEMObjectBase> selectedExportObjects;
        protected ExportParameter exportParameter;

        protected ExportManagementBase(ISEMObjectsProvider provider)
        {
            this.provider = provider;
        }

        protected ExportManagementBase(ISEMObjectsProvider provider, IReportsProvider reportProvider)
            : this(provider)
        {
            this.reportProvider = reportProvider;
        }

        public int Progress { get; set; }

        /// <summary>
        /// Report column captions of the daily performance export, mapped to the table's fields.
        /// </summary>
        protected Dictionary<string, string> DailyPerfColumns { get; set; }

        protected SEMObjectDetailType ExportDetailType
        {
            get { return exportParameter.ExportDetailType; }
        }

        public void SaveExportFile(IEnumerable<SEMObjectBase> selectedObjects, ExportParameter parameter)
        {
            selectedExportObjects = selectedObjects;
            exportParameter = parameter;
            Save(GetExportDataTable());
        }

        public void SaveExportDailyPerformanceFile(IEnumerable<SEMObjectBase> selectedObjects, ExportParameter parameter)
        {
            selectedExportObjects = selectedObjects;
            exportParameter = parameter;
            BuildDailyPerfColumns();
            Save(BuildExportDailyPerf());
        }

        protected abstract List<SEMObjectBase> BuildExportObjects();

        protected abstract List<string> CreateExportColumns();

        protected abstract object[] GetArrayFromExportObject(SEMObjectBase obj);

        protected abstract DataTable BuildExportDailyPerf();

        protected abstract void BuildDailyPerfColumns();

        /// <summary>
        /// One column per export caption and one row per exported object.
        /// </summary>
        protected virtual DataTable GetExportDataTable()
        {
            DataTable table = new DataTable();
            List<string> columns = CreateExportColumns() ?? new List<string>();
            foreach (string column in columns)
            {
                table.Columns.Add(column);
            }
            foreach (SEMObjectBase obj in BuildExportObjects())
            {
                table.Rows.Add(GetArrayFromExportObject(obj));
            }
            return table;
        }

        private void Save(DataTable table)
        {
            using (ExportCSV export = new ExportCSV(exportParameter.FileName))
            {
                export.Save(table);
            }
            ExportUtility.ShowOpenFileDialog(SR.ExportFinishChoiceMsgCaption, SR.ExportFinishChoiceMsg, exportParameter.FileName);
        }
    }
}
