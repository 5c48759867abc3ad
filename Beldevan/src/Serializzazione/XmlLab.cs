using System.IO;
using System.Xml.Serialization;

namespace Beldevan.Serializzazione
{
    /// <summary>Carica e salva un oggetto su file Xml tramite XmlSerializer.</summary>
    public static class XmlLab<T>
    {
        public static T Carica(string path)
        {
            using (FileStream fs = File.OpenRead(path))
                return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
        }

        public static void Salva(T obj, string path)
        {
            using (FileStream fs = File.Create(path))
                new XmlSerializer(typeof(T)).Serialize(fs, obj);
        }
    }
}
