/*
 * Writes an edited TemplateReport back over the JSON it was loaded from. SerializeMerged
 * serializes the model with Settings, which drops nulls and defaults, and calls AddClearedValues
 * to put back values the user emptied. It then calls MergeOnto, which recurses through objects and
 * pairs array elements by position. Keys in RemovableWhenAbsent are deleted from the result when
 * the model omits them. The second half locates a ZendaRel\Reports or ZendaRel\FrontReports folder
 * by climbing parent directories from the assembly, base and working directories.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace ReportEditor_v2
{
    /// <summary>
    /// Глубокий merge «по существу»: источник (TemplateReport) накладывается на
    /// исходный JSON поверх. Неизвестные поля остаются; same-name скаляры обновляются;
    /// массивы Template, Filters, Columns и ComboFilter сливаются по индексу.
    /// </summary>
    public static class ReportJsonStore
    {
        /// <summary>
        /// Ignoring nulls and defaults means a property the user emptied is missing from the model
        /// JSON, so without AddClearedValues the old value in the original file would survive the
        /// merge.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            NullValueHandling = NullValueHandling.Ignore,
            DefaultValueHandling = DefaultValueHandling.Ignore
        };

        /// <summary>
        /// These keys are never restored as cleared values. They are deleted from the merged
        /// result, at any nesting depth, whenever the model JSON lacks them; matching ignores case.
        /// </summary>
        private static readonly HashSet<string> RemovableWhenAbsent =
            new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                "TemplateDiagram", "ComboFilter", "ValuePostgres",
                "Query", "ValueQuery", "Select", "GroupBy", "Postgres",
                "FastReportsName"
            };

        /// <summary>
        /// Returns the model JSON alone when there is no original text or the original is not valid
        /// JSON; otherwise the parsed original is edited in place and returned.
        /// </summary>
        public static string SerializeMerged(TemplateReport report, string originalJson)
        {
            var serializer = JsonSerializer.Create(Settings);
            var fromModel = JObject.FromObject(report, serializer);

            if (string.IsNullOrWhiteSpace(originalJson))
                return fromModel.ToString(Formatting.Indented);

            JObject merged;
            try
            {
                merged = JObject.Parse(originalJson);
            }
            catch
            {
                return fromModel.ToString(Formatting.Indented);
            }

            // fullModel holds every null and default. AddClearedValues has to run before MergeOnto
            // because MergeOnto only writes keys that fromModel holds. Example: a string cleared
            // to null is absent from fromModel but present in the original, so it is copied in as
            // a JSON null and then overwrites the old text.
            var fullModel = JObject.FromObject(report, JsonSerializer.Create(new JsonSerializerSettings { ContractResolver = new IncludeDefaultsResolver() }));
            AddClearedValues(fromModel, fullModel, merged);
            MergeOnto(merged, fromModel);
            return merged.ToString(Formatting.Indented);
        }

        /// <summary>
        /// Puts back into the model JSON the null and default values that Ignore dropped, but only
        /// for keys the original still holds, so a value the user cleared overwrites the old one.
        /// RemovableWhenAbsent keys stay absent and are deleted on merge. Arrays pair up by index.
        /// </summary>
        private static void AddClearedValues(JObject model, JObject full, JObject original)
        {
            foreach (var prop in full.Properties())
            {
                JToken old = original[prop.Name];
                JToken cur = model[prop.Name];
                // A key the original never had is skipped, so defaults are not added to sections
                // the file did not contain.
                if (old == null) continue;
                if (cur == null)
                {
                    if (!RemovableWhenAbsent.Contains(prop.Name))
                        model[prop.Name] = prop.Value.DeepClone();
                }
                else if (cur is JObject curObj && prop.Value is JObject fullObj && old is JObject oldObj)
                    AddClearedValues(curObj, fullObj, oldObj);
                else if (cur is JArray curArr && prop.Value is JArray fullArr && old is JArray oldArr)
                {
                    // Only indices present in both the model and the original are walked; a new
                    // trailing element has no old values to clear.
                    for (int i = 0; i < curArr.Count && i < oldArr.Count; i++)
                        if (curArr[i] is JObject c && fullArr[i] is JObject f && oldArr[i] is JObject o)
                            AddClearedValues(c, f, o);
                }
            }
        }

        /// <summary>Serializes every property, nulls and defaults too, whatever its own attribute says.</summary>
        private sealed class IncludeDefaultsResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                property.DefaultValueHandling = DefaultValueHandling.Include;
                property.NullValueHandling = NullValueHandling.Include;
                return property;
            }
        }

        /// <summary>
        /// Edits target in place and only reads source; source values are deep-cloned before
        /// insertion, so the two trees share no tokens afterwards.
        /// </summary>
        public static void MergeOnto(JObject target, JObject source)
        {
            foreach (var prop in source.Properties().ToList())
            {
                string key = prop.Name;
                JToken value = prop.Value;

                // Two objects under the same key merge key by key, so fields the model lacks
                // inside a nested object are kept.
                if (value is JObject srcObj &&
                    target[key] is JObject tgtObj)
                {
                    MergeOnto(tgtObj, srcObj);
                    continue;
                }

                // Array names are compared ignoring case; arrays under any other name are replaced
                // whole below.
                if (value is JArray srcArr &&
                    key.Equals("Template", StringComparison.OrdinalIgnoreCase) &&
                    target[key] is JArray tgtArr)
                {
                    MergeTemplateArray(tgtArr, srcArr);
                    continue;
                }

                if (value is JArray srcArr2 &&
                    target[key] is JArray tgtArr2 &&
                    (key.Equals("Filters", StringComparison.OrdinalIgnoreCase) ||
                     key.Equals("Columns", StringComparison.OrdinalIgnoreCase) ||
                     key.Equals("ComboFilter", StringComparison.OrdinalIgnoreCase)))
                {
                    MergeObjectArrayByIndex(tgtArr2, srcArr2);
                    continue;
                }

                // Scalars, mismatched shapes and other arrays replace the target value outright; a
                // JSON null added by AddClearedValues overwrites the old value this way.
                target[key] = value?.DeepClone();
            }

            // Removal runs after the copy loop. It happens at every level, since nested objects
            // and array elements merge through this same method.
            foreach (var prop in target.Properties().ToList())
            {
                if (RemovableWhenAbsent.Contains(prop.Name) &&
                    source.Property(prop.Name, StringComparison.OrdinalIgnoreCase) == null)
                {
                    prop.Remove();
                }
            }
        }

        /// <summary>
        /// The result is as long as source. Element i is the original's object i with source object
        /// i merged over it, or a copy of source i when either side is not an object there.
        /// Example: 2 model templates over 3 originals give 2, and the third is dropped; 4 over 2
        /// give 2 merged plus 2 copied.
        /// </summary>
        private static void MergeTemplateArray(JArray target, JArray source)
        {
            var result = new JArray();
            for (int i = 0; i < source.Count; i++)
            {
                if (!(source[i] is JObject sObj))
                {
                    result.Add(source[i]?.DeepClone() ?? JValue.CreateNull());
                    continue;
                }

                if (i < target.Count && target[i] is JObject tObj)
                {
                    var cloned = (JObject)((JObject)tObj).DeepClone();
                    MergeOnto(cloned, sObj);
                    result.Add(cloned);
                }
                else
                {
                    result.Add(((JObject)sObj).DeepClone());
                }
            }
            target.Replace(result);
        }

        /// <summary>
        /// Same pairing as MergeTemplateArray, used for Filters, Columns and ComboFilter. Pairing
        /// is by position only, so after an element is removed from the middle, each later model
        /// element merges onto the original element one index earlier.
        /// </summary>
        private static void MergeObjectArrayByIndex(JArray target, JArray source)
        {
            var result = new JArray();
            for (int i = 0; i < source.Count; i++)
            {
                if (!(source[i] is JObject sObj))
                {
                    result.Add(source[i]?.DeepClone() ?? JValue.CreateNull());
                    continue;
                }

                if (i < target.Count && target[i] is JObject tObj)
                {
                    var cloned = (JObject)((JObject)tObj).DeepClone();
                    MergeOnto(cloned, sObj);
                    result.Add(cloned);
                }
                else
                {
                    result.Add(((JObject)sObj).DeepClone());
                }
            }
            target.Replace(result);
        }

        public static string TryFindReportsDirectory()
        {
            return TryFindZendaRelSubdir("Reports");
        }

        public static string TryFindFrontReportsDirectory()
        {
            return TryFindZendaRelSubdir("FrontReports");
        }

        /// <summary>
        /// FastReports mode has no folder of its own and shares the Reports folder, like every mode
        /// other than Front.
        /// </summary>
        public static string TryFindDirectoryForMode(CatalogMode mode)
        {
            switch (mode)
            {
                case CatalogMode.Front:
                    return TryFindFrontReportsDirectory();
                default:
                    return TryFindReportsDirectory();
            }
        }

        /// <summary>
        /// Walks up to 8 levels from each root, the root itself included, and returns the first
        /// existing ZendaRel\subdir; null when none is found.
        /// </summary>
        private static string TryFindZendaRelSubdir(string subdir)
        {
            var roots = CandidateRoots();
            foreach (var start in roots)
            {
                var cur = start;
                for (int i = 0; i < 8 && !string.IsNullOrEmpty(cur); i++)
                {
                    var try1 = CombineZendaRel(cur, subdir);
                    if (try1 != null) return try1;
                    // GetParent returns null at a drive root, which ends the climb before 8
                    // levels.
                    cur = Directory.GetParent(cur)?.FullName;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects the assembly folder, the AppDomain base folder and the working directory,
        /// dropping blanks and duplicates that differ only in case. Any failure reading the
        /// assembly location is swallowed so the other two roots still count.
        /// </summary>
        internal static IEnumerable<string> CandidateRoots()
        {
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            void Add(string p)
            {
                if (string.IsNullOrWhiteSpace(p)) return;
                seen.Add(p);
            }

            try { Add(Path.GetDirectoryName(typeof(ReportJsonStore).Assembly.Location)); } catch { }
            Add(AppDomain.CurrentDomain.BaseDirectory);
            Add(Environment.CurrentDirectory);
            return seen;
        }

        /// <summary>
        /// Returns dir\ZendaRel\name only when that folder exists; a missing folder or a blank dir
        /// gives null.
        /// </summary>
        internal static string CombineZendaRel(string dir, string name)
        {
            if (string.IsNullOrWhiteSpace(dir)) return null;
            var candidate = Path.Combine(dir, "ZendaRel", name);
            return Directory.Exists(candidate) ? candidate : null;
        }
    }
}
