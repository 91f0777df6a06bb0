// Replacement of LitJson's JsonData (written for this project, not LitJson's code): one parsed JSON value.
using System;
using System.Collections.Generic;

namespace LitJson
{
    // As LitJson gives them: a JSON null is a C# null (so `jd["key"] == null` tests it), a missing key throws
    // KeyNotFoundException, and ToString() of a string is its text, of a number its text in the JSON,
    // of a boolean "True" or "False".
    public class JsonData
    {
        private Dictionary<string, JsonData> inst_object;   // a JSON object
        private List<JsonData> object_values;               // its values in the text's order, for this[int]
        private List<JsonData> inst_array;                  // a JSON array
        private string inst_text;                           // a string, number or boolean

        internal JsonData(string text)
        {
            inst_text = text;
        }

        internal JsonData(List<JsonData> array)
        {
            inst_array = array;
        }

        internal JsonData(Dictionary<string, JsonData> obj, List<JsonData> values)
        {
            inst_object = obj;
            object_values = values;
        }

        internal List<JsonData> Array
        {
            get { return inst_array; }
        }

        public JsonData this[string prop_name]
        {
            get
            {
                if (inst_object == null)
                    throw new InvalidOperationException("Instance of JsonData is not a dictionary");
                return inst_object[prop_name];
            }
        }

        public JsonData this[int index]
        {
            get
            {
                if (inst_array != null)
                    return inst_array[index];
                if (object_values != null)
                    return object_values[index];
                throw new InvalidOperationException("Instance of JsonData is not a list");
            }
        }

        public override string ToString()
        {
            if (inst_object != null)
                return "JsonData object";
            if (inst_array != null)
                return "JsonData array";
            return inst_text;
        }
    }
}
