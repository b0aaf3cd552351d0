// Stand-in for the Crystal Reports API (namespace CrystalDecisions.CrystalReports.Engine), which
// can't be had here. Written from ServiceCentre's own calls, only the members it uses. There is no
// .rpt layout and no renderer: a report keeps the data source, the formula texts and the
// parameter fields it is asked for, so they can be read back, and Export writes them as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        private readonly DataDefinition dataDefinition = new DataDefinition();
        private readonly Database database = new Database();
        private readonly ExportOptions exportOptions = new ExportOptions();

        /// <summary>The object last given to SetDataSource (a DataSet or a DataTable).</summary>
        public object DataSource { get; private set; }

        public ReportDefinition ReportDefinition { get { return reportDefinition; } }
        public DataDefinition DataDefinition { get { return dataDefinition; } }
        public Database Database { get { return database; } }
        public ExportOptions ExportOptions { get { return exportOptions; } }

        public void SetDataSource(object dataSource)
        {
            DataSource = dataSource;
        }

        /// <summary>Writes what the report holds, as plain text, to the disk file of ExportOptions.</summary>
        public void Export()
        {
            DiskFileDestinationOptions disk = exportOptions.DestinationOptions as DiskFileDestinationOptions;
            if (exportOptions.ExportDestinationType != ExportDestinationType.DiskFile || disk == null || string.IsNullOrEmpty(disk.DiskFileName))
                throw new InvalidOperationException("Export needs a disk file destination with a file name.");
            File.WriteAllText(disk.DiskFileName, ToText());
        }

        /// <summary>The report's name, formula texts, parameters and data, as plain text.</summary>
        public string ToText()
        {
            StringBuilder sb = new StringBuilder();
            ReportClass rc = this as ReportClass;
            sb.AppendLine("Report: " + (rc != null ? rc.FullResourceName : GetType().FullName));
            foreach (FormulaFieldDefinition f in dataDefinition.FormulaFields)
                sb.AppendLine("Formula " + f.Name + " = " + f.Text);
            AppendData(sb, DataSource);
            for (int i = 0; i < database.Tables.Count; i++)
            {
                sb.AppendLine("Database table " + i + ":");
                AppendData(sb, database.Tables[i].DataSource);
            }
            return sb.ToString();
        }

        private static void AppendData(StringBuilder sb, object source)
        {
            DataSet ds = source as DataSet;
            if (ds != null)
            {
                foreach (DataTable t in ds.Tables)
                    AppendTable(sb, t);
            }
            else if (source is DataTable)
                AppendTable(sb, (DataTable)source);
            else if (source != null)
                sb.AppendLine(source.ToString());
        }

        private static void AppendTable(StringBuilder sb, DataTable t)
        {
            sb.AppendLine("Table " + t.TableName + ": " + t.Rows.Count + " rows");
            if (t.Rows.Count == 0)
                return;
            List<string> names = new List<string>();
            foreach (DataColumn c in t.Columns)
                names.Add(c.ColumnName);
            sb.AppendLine("  " + string.Join(" | ", names));
            foreach (DataRow r in t.Rows)
            {
                List<string> values = new List<string>();
                foreach (object v in r.ItemArray)
                    values.Add(Convert.ToString(v));
                sb.AppendLine("  " + string.Join(" | ", values));
            }
        }
    }

    public class ReportClass : ReportDocument
    {
        private string resourceName;
        private bool newGenerator;
        private string fullResourceName;

        public virtual string ResourceName { get { return resourceName; } set { resourceName = value; } }
        public virtual bool NewGenerator { get { return newGenerator; } set { newGenerator = value; } }
        public virtual string FullResourceName { get { return fullResourceName; } set { fullResourceName = value; } }
    }

    /// <summary>The layout has no sections of its own here: Sections[i] is made on first use.</summary>
    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();
        public Sections Sections { get { return sections; } }
    }

    public class Sections
    {
        private readonly List<Section> items = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (items.Count <= index)
                    items.Add(new Section());
                return items[index];
            }
        }
    }

    public class Section
    {
    }

    public class DataDefinition
    {
        private readonly FormulaFieldDefinitions formulaFields = new FormulaFieldDefinitions();
        private readonly ParameterFieldDefinitions parameterFields = new ParameterFieldDefinitions();
        public FormulaFieldDefinitions FormulaFields { get { return formulaFields; } }
        public ParameterFieldDefinitions ParameterFields { get { return parameterFields; } }
    }

    /// <summary>Formula fields by name; a field is made on first use with Text null.</summary>
    public class FormulaFieldDefinitions : IEnumerable
    {
        private readonly List<FormulaFieldDefinition> items = new List<FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition f = items.Find(x => x.Name == name);
                if (f == null)
                {
                    f = new FormulaFieldDefinition(name);
                    items.Add(f);
                }
                return f;
            }
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class FormulaFieldDefinition
    {
        internal FormulaFieldDefinition(string name) { Name = name; }
        public string Name { get; private set; }
        public string Text { get; set; }
    }

    /// <summary>Parameter fields by position; a field is made on first use.</summary>
    public class ParameterFieldDefinitions
    {
        private readonly List<ParameterFieldDefinition> items = new List<ParameterFieldDefinition>();

        public ParameterFieldDefinition this[int index]
        {
            get
            {
                while (items.Count <= index)
                    items.Add(new ParameterFieldDefinition(items.Count));
                return items[index];
            }
        }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        internal ParameterFieldDefinition(int index) { Index = index; }
        public int Index { get; private set; }
    }

    public class Database
    {
        private readonly Tables tables = new Tables();
        public Tables Tables { get { return tables; } }
    }

    /// <summary>The report's tables by position; a table is made on first use.</summary>
    public class Tables
    {
        private readonly List<Table> items = new List<Table>();

        public int Count { get { return items.Count; } }

        public Table this[int index]
        {
            get
            {
                while (items.Count <= index)
                    items.Add(new Table());
                return items[index];
            }
        }
    }

    public class Table
    {
        /// <summary>The object last given to SetDataSource.</summary>
        public object DataSource { get; private set; }

        public void SetDataSource(object dataSource)
        {
            DataSource = dataSource;
        }
    }
}
