// Stand-in for the Delphi VCL TDataModule and TClientDataSet that 022's Creafile uses to fill the
// label program's XML datapacket: <DATAPACKET><METADATA><FIELDS><FIELD attrname=".."/>...</FIELDS>
// </METADATA><ROWDATA><ROW name="value" .../>...</ROWDATA></DATAPACKET>. It loads a datapacket,
// keeps its metadata, empties or appends rows and saves it back. No change log is kept: rows are
// always saved as plain data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Elrevia.Vcl
{
    public enum TDataPacketFormat
    {
        dfXML,
    }

    /// <summary>Container of a form's data components.</summary>
    public class TDataModule
    {
        public TDataModule(object AOwner)
        {
        }
    }

    /// <summary>One column of the row being appended.</summary>
    public class TField
    {
        private readonly TClientDataSet dataSet;
        public readonly string FieldName;

        internal TField(TClientDataSet dataSet, string fieldName)
        {
            this.dataSet = dataSet;
            FieldName = fieldName;
        }

        public object Value
        {
            get { return dataSet.ValoreCampo(FieldName); }
            set { dataSet.ImpostaCampo(FieldName, value); }
        }
    }

    public class TClientDataSet
    {
        private XDocument packet;
        private Dictionary<string, object> nuovaRiga;

        public TClientDataSet(object AOwner)
        {
        }

        /// <summary>Kept for the caller; this stand-in always saves rows as plain data.</summary>
        public bool LogChanges { get; set; }

        public void LoadFromFile(string FileName)
        {
            XDocument doc = XDocument.Load(FileName);
            if (doc.Root == null || doc.Root.Name != "DATAPACKET" || doc.Root.Element("METADATA") == null)
                throw new FormatException(FileName + " is not an XML datapacket");
            if (doc.Root.Element("ROWDATA") == null) doc.Root.Add(new XElement("ROWDATA"));
            packet = doc;
            nuovaRiga = null;
        }

        public void EmptyDataSet()
        {
            Pacchetto().Root.Element("ROWDATA").RemoveNodes();
            nuovaRiga = null;
        }

        /// <summary>Starts a new row; it joins the data at Post.</summary>
        public void Append()
        {
            Pacchetto();
            nuovaRiga = new Dictionary<string, object>();
        }

        public TField FieldByName(string FieldName)
        {
            if (!Campi().Contains(FieldName)) throw new ArgumentException("Field '" + FieldName + "' not found");
            return new TField(this, FieldName);
        }

        public void Post()
        {
            if (nuovaRiga == null) throw new InvalidOperationException("No row appended");
            XElement riga = new XElement("ROW");
            foreach (string campo in Campi())
            {
                object valore;
                if (nuovaRiga.TryGetValue(campo, out valore) && valore != null)
                    riga.SetAttributeValue(campo, Convert.ToString(valore, CultureInfo.InvariantCulture));
            }
            packet.Root.Element("ROWDATA").Add(riga);
            nuovaRiga = null;
        }

        public void SaveToFile(string FileName, TDataPacketFormat Format)
        {
            Pacchetto().Declaration = new XDeclaration("1.0", null, "yes");
            using (XmlWriter w = XmlWriter.Create(FileName, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                packet.Save(w);
        }

        internal object ValoreCampo(string campo)
        {
            object valore;
            return nuovaRiga != null && nuovaRiga.TryGetValue(campo, out valore) ? valore : null;
        }

        internal void ImpostaCampo(string campo, object valore)
        {
            if (nuovaRiga == null) throw new InvalidOperationException("No row appended");
            nuovaRiga[campo] = valore;
        }

        private XDocument Pacchetto()
        {
            if (packet == null) throw new InvalidOperationException("No datapacket loaded");
            return packet;
        }

        private List<string> Campi()
        {
            return Pacchetto().Root.Element("METADATA").Element("FIELDS").Elements("FIELD").Select(f => (string)f.Attribute("attrname")).ToList();
        }
    }
}
