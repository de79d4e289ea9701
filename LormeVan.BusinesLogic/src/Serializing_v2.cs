/*
 * Wraps Newtonsoft JSON and XmlSerializer calls as static and extension helpers, and saves and
 * loads SerializationData as indented JSON files in two folders taken from Paths. Most helpers
 * catch any exception, log it through AppLogs.MessageLog at Information level and return an empty
 * string, default(T) or false, so callers check results instead of catching. The custom-root XML
 * reader, both string XML writers and GetDeepClone let exceptions through. The only shared state
 * is a thread-safe cache of XmlSerializer instances keyed by type, namespace and root element
 * name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace LormeVan.BusinesLogic
{
    public static class Serializing_v2
    {
        /// <summary>
        /// The framework does not reuse serializers built with an XmlRootAttribute, and each one
        /// generates a new assembly, so they are kept here. Under a race GetOrAdd may run the
        /// factory more than once, but only one instance is stored per key.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, string, string>, XmlSerializer> RootSerializers =
            new ConcurrentDictionary<Tuple<Type, string, string>, XmlSerializer>();
        /// <summary>
        /// Calling with no second argument picks this overload and gives indented JSON.
        /// </summary>
        public static string ToSerializeJson(this object myClass, Formatting formatting = Formatting.Indented)
        {
            try
            {
                return JsonConvert.SerializeObject(myClass, formatting);
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Method [Serializing_v2.ToSerializeJson]", ELogStatus.Information, false);
                return string.Empty;
            }
        }

        /// <summary>
        /// Output is always indented; passing true also writes the produced JSON to the log.
        /// </summary>
        public static string ToSerializeJson(this object myClass, bool isAddLog)
        {
            try
            {
                string json = JsonConvert.SerializeObject(myClass, Formatting.Indented);

                if (isAddLog)
                {
                    AppLogs.MessageLog(json, ELogStatus.Information, false);
                }

                return json;
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Method [Serializing_v2.ToSerializeJson]", ELogStatus.Information, false);
                return string.Empty;
            }
        }

        public static object ToDeSerializeJson(this string json)
        {
            try
            {
                // Without a target type, Newtonsoft returns its own token objects such as JObject
                // or JArray for objects and arrays, and a plain value for a scalar.
                return JsonConvert.DeserializeObject(json);
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Method [Serializing_v2.ToDeSerializeJson]", ELogStatus.Information, false);
                return null;
            }
        }

        public static T ToDeSerializeJson<T>(this string json)
        {
            try
            {
                // Blank input returns default(T) with no parsing and no log entry, so null, empty
                // and whitespace give null for reference types.
                if (string.IsNullOrWhiteSpace(json))
                {
                    return default(T);
                }

                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Method [Serializing_v2.ToDeSerializeJson]", ELogStatus.Information, false);
                return default(T);
            }
        }

        public static T DeserializeFromXmlString<T>(string xmlString)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(T));

                using (var sr = new StringReader(xmlString))
                {
                    return (T)xs.Deserialize(sr);
                }
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Method [Serializing_v2.DeserializeFromXmlString]", ELogStatus.Information, false);
                return default(T);
            }
        }

        public static T DeserializeFromXmlString<T>(string xmlString, Encoding encoding)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(T));

                using (var ms = new MemoryStream(encoding.GetBytes(xmlString)))
                using (var sr = new StreamReader(ms, encoding))
                {
                    return (T)xs.Deserialize(sr);
                }
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Method [Serializing_v2.DeserializeFromXmlString]", ELogStatus.Information, false);
                return default(T);
            }
        }

        public static T DeserializeFromXmlString<T>(this string xmlString, string nameSpace, string elementName)
        {
            // The key includes namespace and element name, so one type read under two root names
            // gets two serializers. Unlike the overloads above, a parse error here reaches the
            // caller.
            XmlSerializer xs = RootSerializers.GetOrAdd(Tuple.Create(typeof(T), nameSpace, elementName), k => new XmlSerializer(k.Item1, new XmlRootAttribute()
            {
                ElementName = k.Item3,
                Namespace = k.Item2
            }));

            using (var sr = new StringReader(xmlString))
            {
                return (T)xs.Deserialize(sr);
            }
        }

        public static string SerializeXml<T>(this T toSerialize)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

            using (StringWriterUtf8 textWriter = new StringWriterUtf8())
            {
                xmlSerializer.Serialize(textWriter, toSerialize);
                return textWriter.ToString();
            }
        }

        public static void SerializeXmlFile<T>(this T toSerialize, string filePath)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

                // A StreamWriter given only a path writes UTF-8 and overwrites any existing file;
                // a failure logs only its message and is not rethrown.
                using (StreamWriter textWriter = new StreamWriter(filePath))
                {
                    xmlSerializer.Serialize(textWriter, toSerialize);
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog("Ошибка при сериализации объекта в XML: " + exp.Message, ELogStatus.Information, false);
            }
        }

        /// <summary>
        ///     Serializes any Object to string XML without Namespace
        /// </summary>
        /// <param name="toSerialize">Any Serializable Object</param>
        /// <returns>(string) XML String</returns>
        public static string SerializeXmlNoNameSpace<T>(this T toSerialize)
        {
            // One empty prefix mapped to an empty namespace stops the serializer from writing its
            // default xsi and xsd declarations on the root.
            var xmlSns = new XmlSerializerNamespaces();
            xmlSns.Add(string.Empty, string.Empty);


            var xmlSerializer = new XmlSerializer(typeof(T));
            using (StringWriterUtf8 textWriter = new StringWriterUtf8())
            {
                xmlSerializer.Serialize(textWriter, toSerialize, xmlSns);
                return textWriter.ToString();
            }
        }

        /// <summary>
        /// The XML declaration takes its encoding from the writer, and a plain StringWriter reports
        /// UTF-16; this override makes the declaration say utf-8, though the result is still a .NET
        /// string.
        /// </summary>
        public class StringWriterUtf8 : StringWriter
        {
            public override Encoding Encoding => Encoding.UTF8;
        }

        /// <summary>
        /// Copies by a JSON round trip, so only what Newtonsoft writes survives: private members
        /// without JsonProperty are lost. Values left out as defaults come back from initializers,
        /// e.g. a ColumnsProperties with FontSize 8 omits the key and the clone gets 8 from its
        /// initializer.
        /// </summary>
        public static T GetDeepClone<T>(this T obj)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
        }

        public static void Save(string name, SerializationData serData, bool isAnotherPath = false)
        {
            try
            {
                // A null object writes nothing and logs nothing, so any existing file stays as it
                // was.
                if (serData == null)
                {
                    return;
                }

                string json = JsonConvert.SerializeObject(serData, Formatting.Indented);

                // With isAnotherPath the name is the whole file path, with no folder or .json
                // added. Load and LoadCommon look only in their fixed folders, so they do not find
                // such a file.
                if (isAnotherPath)
                {
                    File.WriteAllText(name, json);
                }
                else
                {
                    // For example, name report1 is written to GetPathSerialization followed by
                    // report1.json, which is the file Load("report1") reads.
                    File.WriteAllText(Paths.GetPathSerialization + name + ".json", json);
                }
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Serializing_v2.Save", ELogStatus.Information, false);
            }
        }

        public static void SaveCommon(string name, SerializationData serData)
        {
            try
            {
                if (serData == null)
                {
                    return;
                }

                string json = JsonConvert.SerializeObject(serData, Formatting.Indented);
                File.WriteAllText(Paths.GetPathCommonSerialization + name + ".json", json);
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Serializing_v2.SaveCommon", ELogStatus.Information, false);
            }
        }

        public static bool Load(string name, out SerializationData serData)
        {
            // Set before anything can fail, so a missing file or an exception leaves callers a
            // non-null empty object alongside false; text that deserializes to null sets it to
            // null and returns false.
            serData = new SerializationData();

            try
            {
                string pathToFile = Paths.GetPathSerialization + name + ".json";

                if (!new FileInfo(pathToFile).Exists)
                {
                    return false;
                }

                string json = System.IO.File.ReadAllText(pathToFile);

                serData = JsonConvert.DeserializeObject<SerializationData>(json);

                return serData != null;
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Serializing_v2.Load", ELogStatus.Information, false);
                return false;
            }
        }

        public static bool LoadSpecial(string json, out SerializationData serData)
        {
            // Parses JSON text the caller already holds, with the same result rules as Load but no
            // file check.
            serData = new SerializationData();

            try
            {
                serData = JsonConvert.DeserializeObject<SerializationData>(json);

                return serData != null;
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Method [Serializing_v2.LoadSpecial]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Mirrors Load, but reads from the common folder that SaveCommon writes to.
        /// </summary>
        public static bool LoadCommon(string name, out SerializationData serData)
        {
            serData = new SerializationData();

            try
            {
                string pathToFile = Paths.GetPathCommonSerialization + name + ".json";

                if (!new FileInfo(pathToFile).Exists)
                {
                    return false;
                }

                string json = File.ReadAllText(pathToFile);

                serData = JsonConvert.DeserializeObject<SerializationData>(json);

                return serData != null;
            }
            catch (Exception er)
            {
                AppLogs.MessageLog(er, "Serializing_v2.LoadCommon", ELogStatus.Information, false);
                return false;
            }
        }
    }
}
