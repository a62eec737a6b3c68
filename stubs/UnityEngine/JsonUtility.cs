// Stand-in for Unity: fills an object's serialized fields from JSON, as Unity loads an asset.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            Overwrite(JsonDocument.Parse(json).RootElement, objectToOverwrite);
        }

        /// <summary>
        /// Fills public and [SerializeField] fields, a base class's too, and nested objects in
        /// place; readonly fields are left alone, as Unity leaves them.
        /// </summary>
        private static void Overwrite(JsonElement json, object target)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField));
                    if (!serialized || field.IsInitOnly || !json.TryGetProperty(field.Name, out JsonElement value))
                    {
                        continue;
                    }
                    if (value.ValueKind == JsonValueKind.Object)
                    {
                        object nested = field.GetValue(target) ?? RuntimeHelpers.GetUninitializedObject(field.FieldType);
                        Overwrite(value, nested);
                        field.SetValue(target, nested);
                    }
                    else
                    {
                        field.SetValue(target, value.Deserialize(field.FieldType));
                    }
                }
            }
        }
    }
}
