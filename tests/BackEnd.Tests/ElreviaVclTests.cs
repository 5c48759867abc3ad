using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Xunit;

namespace BackEnd.Tests
{
    public class ElreviaVclTests
    {
        [Fact]
        public void Declarations_SetsAndSubrangesKeepTheirElementOrdinals()
        {
            Type[] enums = typeof(TFieldType).Assembly.GetTypes().Where(t => t.IsEnum && t.Namespace == "Elrevia.Vcl").ToArray();
            Assert.True(enums.Length >= 58);
            foreach (Type set in enums.Where(t => t.GetCustomAttribute<TSetElementTypeAttribute>() != null))
            {
                // bit k stands for the element k places after the set's first one (a set of more
                // than 64 elements is split into words that start further on)
                Type element = set.GetCustomAttribute<TSetElementTypeAttribute>().ElementType;
                string[] names = Enum.GetNames(set);
                int first = Convert.ToInt32(Enum.Parse(element, names[0]));
                foreach (string name in names)
                    Assert.Equal(1UL << (Convert.ToInt32(Enum.Parse(element, name)) - first), Convert.ToUInt64(Enum.Parse(set, name)));
            }
            foreach (Type sub in enums.Where(t => t.GetCustomAttribute<TUInt32SubrangeAttribute>() != null))
            {
                var range = sub.GetCustomAttribute<TUInt32SubrangeAttribute>();
                Assert.NotNull(sub.GetCustomAttribute<TSubrangeAttribute>());
                foreach (string name in Enum.GetNames(sub))
                {
                    uint value = Convert.ToUInt32(Enum.Parse(sub, name));
                    Assert.InRange(value, range.Low, range.High);
                    Assert.Equal(name, Enum.GetName(range.BaseType, Enum.ToObject(range.BaseType, value)));
                }
            }
        }

        static string Template()
        {
            string path = Path.Combine(Path.GetTempPath(), "lab" + Guid.NewGuid().ToString("N") + ".xml");
            var fields = new XElement("FIELDS", new[] { "DIMXPZ", "DIMYPZ", "QTAPZ", "ORDINE", "RACK", "NOTE1", "NOTE2", "NOTE3", "NOTE4", "NOTE5" }
                .Select(f => new XElement("FIELD", new XAttribute("attrname", f), new XAttribute("fieldtype", "string"), new XAttribute("WIDTH", "40"))));
            new XDocument(new XElement("DATAPACKET", new XAttribute("Version", "2.0"),
                new XElement("METADATA", fields, new XElement("PARAMS")),
                new XElement("ROWDATA", new XElement("ROW", new XAttribute("DIMXPZ", "sample"))))).Save(path);
            return path;
        }

        [Fact]
        public void ClientDataSet_AsCreafileDrivesIt_EmptiesTheTemplateAndSavesTheAppendedPieces()
        {
            string template = Template(), output = template + ".out.xml";
            var dm = new TDataModule(null);
            var cds = new TClientDataSet(dm);
            cds.LoadFromFile(template);
            cds.LogChanges = false;
            cds.EmptyDataSet();
            foreach (string[] piece in new[] { new[] { "500", "800", "2", "A1" }, new[] { "300.5", "200", "1", "A2" } })
            {
                cds.Append();
                cds.FieldByName("DIMXPZ").Value = piece[0];
                cds.FieldByName("DIMYPZ").Value = "x " + piece[1];
                cds.FieldByName("NOTE5").Value = " mm";
                cds.FieldByName("QTAPZ").Value = piece[2];
                cds.FieldByName("ORDINE").Value = piece[3];
                cds.FieldByName("RACK").Value = "7";
                cds.FieldByName("NOTE1").Value = "Dimension";
                cds.Post();
            }
            cds.SaveToFile(output, TDataPacketFormat.dfXML);

            XDocument saved = XDocument.Load(output);
            Assert.Equal(10, saved.Root.Element("METADATA").Element("FIELDS").Elements("FIELD").Count());
            XElement[] rows = saved.Root.Element("ROWDATA").Elements("ROW").ToArray();
            Assert.Equal(2, rows.Length);
            Assert.Equal("500", (string)rows[0].Attribute("DIMXPZ"));
            Assert.Equal("x 200", (string)rows[1].Attribute("DIMYPZ"));
            Assert.Equal(" mm", (string)rows[1].Attribute("NOTE5"));
            Assert.Equal("A2", (string)rows[1].Attribute("ORDINE"));
            Assert.Null(rows[1].Attribute("NOTE2"));
        }

        [Fact]
        public void ClientDataSet_RefusesUnknownFieldsValuesOutsideAppendAndNonDatapackets()
        {
            var cds = new TClientDataSet(new TDataModule(null));
            cds.LoadFromFile(Template());
            Assert.Throws<ArgumentException>(() => cds.FieldByName("PRICE"));
            Assert.Throws<InvalidOperationException>(() => cds.FieldByName("RACK").Value = "1");
            cds.Append();
            cds.FieldByName("RACK").Value = "1";
            cds.Post();
            Assert.Throws<InvalidOperationException>(() => cds.Post());

            string other = Path.Combine(Path.GetTempPath(), "other" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(other, "<labels/>");
            Assert.Throws<FormatException>(() => new TClientDataSet(null).LoadFromFile(other));
        }
    }
}
