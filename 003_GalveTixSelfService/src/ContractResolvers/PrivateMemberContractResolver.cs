/*
 * Custom Json.NET contract resolver that exposes every instance property and field, public or not,
 * so that deserialization can populate members without public setters.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GalveTix.SelfService.ContractResolvers
{
    public class PrivateMemberContractResolver : DefaultContractResolver
    {
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            // Static members are excluded because only Instance is in the binding flags.
            List<JsonProperty> props =
                type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .Select(p => CreateProperty(p, memberSerialization))
                    .Union(type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                               .Select(f => CreateProperty(f, memberSerialization)))
                    .ToList();
            // Forcing Writable and Readable on overrides the default, which would skip private
            // setters and fields.
            props.ForEach(p => { p.Writable = true; p.Readable = true; });
            return props;
        }
    }
}
