using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MqCenCore;
using RecordImporter.Enums;

namespace RecordImporter
{
    /// <summary>
    /// Writes records as an XML file for the census import jobs: one Record element per item, with
    /// one child element per public property that has a value.
    /// </summary>
    public class Converter
    {
        private readonly VNProject _project;
        private readonly XMLConverterSpecialCondition _condition;

        public Converter(VNProject project, XMLConverterSpecialCondition condition)
        {
            _project = project;
            _condition = condition;
        }

        /// <summary>
        /// Creates the folder when missing and replaces the file. A null list, as Google returns for
        /// no records, writes a file with no Record.
        /// </summary>
        public void ConvertToVNXML<T>(string folder, string fileName, IEnumerable<T> records)
        {
            Directory.CreateDirectory(folder);
            var root = new XElement("Records",
                new XAttribute("Project", _project.Template),
                new XAttribute("Condition", _condition));
            foreach (var record in records ?? Enumerable.Empty<T>())
            {
                root.Add(new XElement("Record",
                    from property in typeof(T).GetProperties()
                    let value = property.GetValue(record)
                    where value != null
                    select new XElement(property.Name, value)));
            }
            new XDocument(root).Save(Path.Combine(folder, fileName));
        }
    }
}
