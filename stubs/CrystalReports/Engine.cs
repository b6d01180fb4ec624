// Stands in for Crystal Reports' CrystalDecisions.CrystalReports.Engine (not served, no runtime for Mono/Linux).
// No .rpt can be rendered here: Load remembers the report file, SetParameterValue keeps the values, and
// Export writes a PDF (PDFsharp, fonts from GlobalFontSettings) naming the report and listing its tables
// and parameter values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using CrystalDecisions.Shared;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        string archivo;

        public Database Database { get; } = new Database();
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public DataDefinition DataDefinition { get; } = new DataDefinition();

        protected virtual string Nombre => Path.GetFileNameWithoutExtension(archivo ?? "");

        /// <summary>
        /// Only keeps the path; unlike Crystal Reports, whose Load opens the .rpt and fails when it
        /// cannot, any string is accepted here.
        /// </summary>
        public void Load(string filename)
        {
            archivo = filename;
        }

        public void SetParameterValue(int index, object val)
        {
            List<ParameterFieldDefinition> campos = DataDefinition.ParameterFields;
            while (campos.Count <= index) campos.Add(new ParameterFieldDefinition());
            campos[index].Value = val;
        }

        public void Export()
        {
            if (!(ExportOptions.DestinationOptions is DiskFileDestinationOptions destino) || ExportOptions.ExportFormatType != ExportFormatType.PortableDocFormat)
                throw new NotSupportedException("Only PDF export to a disk file is available.");
            List<string> lineas = new List<string> { "Reporte: " + Nombre, "Archivo: " + archivo, "Tablas: " + Database.Tables.Count };
            for (int i = 0; i < DataDefinition.ParameterFields.Count; i++)
                lineas.Add("Parámetro " + i + ": " + Convert.ToString(DataDefinition.ParameterFields[i].Value));
            using (PdfDocument doc = new PdfDocument())
            {
                doc.Info.Title = Nombre;
                XFont font = new XFont("Arial", 10);
                XGraphics gfx = null;
                double y = 0;
                foreach (string linea in lineas)
                {
                    if (gfx == null || y > gfx.PageSize.Height - 40)
                    {
                        gfx?.Dispose();
                        gfx = XGraphics.FromPdfPage(doc.AddPage());
                        y = 40;
                    }
                    gfx.DrawString(linea, font, XBrushes.Black, 40, y);
                    y += 14;
                }
                gfx.Dispose();
                doc.Save(destino.DiskFileName);
            }
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }

        protected override string Nombre => base.Nombre != "" ? base.Nombre : Path.GetFileNameWithoutExtension(ResourceName ?? "");
    }

    public class ReportDefinition
    {
        /// <summary>
        /// Nothing adds sections here, so the list stays empty and the generated SectionN accessors
        /// throw, whereas a loaded Crystal report has its sections.
        /// </summary>
        public List<Section> Sections { get; } = new List<Section>();
    }

    public class Section
    {
    }

    public class DataDefinition
    {
        public List<ParameterFieldDefinition> ParameterFields { get; } = new List<ParameterFieldDefinition>();
    }

    public class ParameterFieldDefinition : IParameterField
    {
        internal object Value;
    }

    public class Database
    {
        /// <summary>
        /// Tables stays empty here, so Count is 0; a loaded Crystal report lists its tables.
        /// </summary>
        public Tables Tables { get; } = new Tables();
    }

    public abstract class SCRCollection : IEnumerable
    {
        protected readonly ArrayList items = new ArrayList();

        public int Count => items.Count;

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class Tables : SCRCollection
    {
        public Table this[int index] => (Table)items[index];
    }

    public class Table
    {
        public TableLogOnInfo LogOnInfo { get; private set; } = new TableLogOnInfo();

        public void ApplyLogOnInfo(TableLogOnInfo logonInfo)
        {
            LogOnInfo = logonInfo;
        }
    }
}
