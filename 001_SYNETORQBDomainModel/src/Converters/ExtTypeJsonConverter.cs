/*
 * Reads JSON into IExtType attribute types: ReadJson loads the object and Create picks one of four
 * builders by the string in its "Type" field, returning null when that field is missing, empty or
 * unmatched. Each builder constructs the type from "Name" and then copies only the optional fields
 * present in the object, so absent keys keep whatever the constructor set. Tree types accept
 * TreeRef either as a nested node array or as an object holding a flat, parent-linked "Nodes"
 * list, and both are rebuilt recursively into ExtTreeValue.Node trees. Writing is turned off, so
 * the serializer writes these types itself.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SYNETOR.QB.DomainModel.Converters
{
    public class ExtTypeJsonConverter : JsonConverter
    {
        /// <summary>
        /// Claims IExtType and every type assignable to it, so concrete ext types are read through
        /// this converter as well.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return typeof (IExtType).IsAssignableFrom(objectType);
        }

        /// <summary>
        /// Returning false makes Json.NET write these objects with its default contract, so
        /// WriteJson is not reached through the serializer.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
            JsonSerializer serializer)
        {
            // The whole current object is loaded first so Create can inspect "Type" before
            // deciding which fields to read.
            JObject jo = JObject.Load(reader);
            return Create(objectType, jo);
        }

        protected IExtType Create(Type objectType, JObject jObject)
        {
            if (jObject == null)
            {
                return null;
            }

            // ContainsKey counts a key holding JSON null as present; the null-or-empty check below
            // then turns that case into a null result too.
            if (!FieldExists("Type", jObject))
            {
                return null;
            }

            string typeName = jObject["Type"].Value<string>();
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            // The type name must equal one of these four strings exactly; any other value falls
            // through to the final null.
            if (typeName == "字符")
            {
                return GetExtCharType(jObject);
            }

            if (typeName == "数值")
            {
                return GetExtNumType(jObject);
            }

            if (typeName == "列表")
            {
                return GetExtListType(jObject);
            }

            if (typeName == "树")
            {
                return GetExtTreeType(jObject);
            }
            return null;
        }

        private ExtCharType GetExtCharType(JObject jObject)
        {
            // Name and HandleMode are read without an existence check; HandleMode is stored as an
            // integer and cast straight to ExtCharHandleMode.
            var type = new ExtCharType(jObject["Name"].Value<string>()) {HandleMode = (ExtCharHandleMode) jObject["HandleMode"].Value<int>()};

            // Optional limits are read as nullable ints, so a key present with JSON null sets the
            // property to null rather than leaving it untouched.
            if (FieldExists("MaxLength", jObject))
            {
                type.MaxLength = jObject["MaxLength"].Value<int?>();
            }

            if (FieldExists("MinLength",jObject))
            {
                type.MinLength = jObject["MinLength"].Value<int?>();
            }

            if (FieldExists("Regx",jObject))
            {
                type.Regx = jObject["Regx"].Value<string>();
            }
            return type;
        }

        private ExtNumType GetExtNumType(JObject jObject)
        {
            var type = new ExtNumType(jObject["Name"].Value<string>());

            if (FieldExists("NumRef", jObject))
            {
                // NumRef must be a JSON array of numbers, converted as a whole into double[].
                JArray numRef = jObject["NumRef"].Value<JArray>();
               
                if (numRef != null)
                {
                    type.NumRef = numRef.ToObject(typeof (double[])) as double[];
                }
            }

            if (FieldExists("AllowBoundary", jObject))
            {
                type.AllowBoundary = jObject["AllowBoundary"].Value<bool>();
            }

            if (FieldExists("MaxValue", jObject))
            {
                type.MaxValue = jObject["MaxValue"].Value<int?>();
            }

            if (FieldExists("MinValue",jObject))
            {
                type.MinValue = jObject["MinValue"].Value<int?>();
            }
            return type;
        }

        private ExtListType GetExtListType(JObject jObject)
        {
            var type = new ExtListType(jObject["Name"].Value<string>());

            if (FieldExists("ListRef", jObject))
            {
                // ListRef and the two splitters are copied verbatim as strings when present,
                // including empty ones.
                type.ListRef = jObject["ListRef"].Value<string>();
            }

            if (FieldExists("RefContainsHeader", jObject))
            {
                type.RefContainsHeader = jObject["RefContainsHeader"].Value<bool>();
            }

            if (FieldExists("ColumnSplitor", jObject))
            {
                type.ColumnSplitor = jObject["ColumnSplitor"].Value<string>();
            }

            if (FieldExists("RowSplitor", jObject))
            {
                type.RowSplitor = jObject["RowSplitor"].Value<string>();
            }

            if (FieldExists("MaxCount", jObject))
            {
                type.MaxCount = jObject["MaxCount"].Value<int?>();
            }

            if (FieldExists("MinCount", jObject))
            {
                type.MinCount = jObject["MinCount"].Value<int?>();
            }

            return type;
        }

        private ExtTreeType GetExtTreeType(JObject jObject)
        {
            var type = new ExtTreeType(jObject["Name"].Value<string>());

            if (FieldExists("AllowMulti", jObject))
            {
                type.AllowMulti = jObject["AllowMulti"].Value<bool>();
            }

            if (FieldExists("Thumbnails", jObject))
            {
                // Thumbnails, when present, must be an array of strings.
                type.Thumbnails = jObject["Thumbnails"].Value<JArray>().ToObject<string[]>();
            }

            if (FieldExists("TreeRef",jObject))
            {
                // TreeRef comes in two shapes: a bare array of nested nodes, read by
                // GetNodesFromJArray2, or an object whose "Nodes" array is a flat list linked by
                // parent ids, read by GetNodesFromJArray.
                if(jObject.Property("TreeRef").Value.Type == JTokenType.Array)
                {
                    type.TreeRef = GetNodesFromJArray2(jObject.Value<JArray>("TreeRef"));
                }
                else
                {
                    type.TreeRef = GetNodesFromJArray(jObject.Value<JObject>("TreeRef").Value<JArray>("Nodes"));
                }
            }
            return type;
        }

        /// <summary>
        /// Rebuilds nested nodes depth first: each item supplies InnerValue and a "Childs" array
        /// whose entries are read the same way and appended in array order, so every item is
        /// expected to carry Childs, even if it is empty.
        /// </summary>
        private System.Collections.Generic.IList<ExtTreeValue.Node> GetNodesFromJArray2(JArray source)
        {
            var rVal = new System.Collections.Generic.List<ExtTreeValue.Node>();
            foreach(var item in source)
            {
                var node = new ExtTreeValue.Node();
                node.InnerValue = item.Value<string>("InnerValue");
                var childArr = item.Value<JArray>("Childs");
                if (childArr.Count > 0)
                {
                    foreach(var child in GetNodesFromJArray2(childArr))
                    {
                        node.Childs.Add(child);
                    }
                }
             
                rVal.Add(node);
            }

            return rVal;
        }

        /// <summary>
        /// Turns a flat node list into a tree: each call selects the entries whose "parent" equals
        /// the given id (null at the top, matching entries with no or null parent), orders them by
        /// "seq", and recurses on each entry's "id" to collect its children. For example, {id a,
        /// text A, seq 2}, {id b, text B, seq 1} and {id c, parent a, text C, seq 1} give roots B
        /// then A, with C under A. Every level rescans the whole source, and if several entries
        /// share an id, its children appear under each of them.
        /// </summary>
        private System.Collections.Generic.IList<ExtTreeValue.Node> GetNodesFromJArray(JArray source,string parent = null)
        {
            var array = new JArray(source.Where(j => j.Value<string>("parent") == parent).OrderBy(j=>j.Value<int>("seq")));

            var rVal = new System.Collections.Generic.List<ExtTreeValue.Node>();

            foreach(var item in array)
            {
                var node = new ExtTreeValue.Node();
                node.InnerValue = item.Value<string>("text");
                foreach (var child in GetNodesFromJArray(source, item.Value<string>("id")))
                {
                    node.Childs.Add(child);
                }
                rVal.Add(node);
            }

            return rVal;
        }

        /// <summary>
        /// Checks only that the key exists; a key holding JSON null still counts as present.
        /// </summary>
        private bool FieldExists(string fieldName, JObject jObject)
        {
            return jObject.ContainsKey(fieldName);
        }
    }
}
