/*
 * Json.NET contract resolver that hides properties whose JSON names appear in a given list, both
 * when writing and when reading.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WinPos.Common
{
    public class IgnorePropertyContractResolver : DefaultContractResolver
    {
        private readonly List<string> _ignores;

        public IgnorePropertyContractResolver(List<string> ignores)
        {
            this._ignores = ignores;
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            JsonProperty property = base.CreateProperty(member, memberSerialization);
            if (this.IsIgnored(property.PropertyName))
            {
                property.ShouldSerialize = _ => false;
                property.Ignored = true;
            }
            return property;
        }

        private bool IsIgnored(string jsonPropertyName)
        {
            // Matching is exact and case-sensitive against the JSON name, so a property renamed by
            // an attribute must be listed under its JSON form.
            return this._ignores.Contains(jsonPropertyName);
        }
    }

}
