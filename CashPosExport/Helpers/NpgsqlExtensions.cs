/*
 * Registers with an NpgsqlDataSourceBuilder each enum type in the named assembly that carries
 * EntityEnumAttribute with MapToOdataModel set. It does this by calling the builder's generic
 * MapEnum through reflection, once per type.
 */
using System.Reflection;
using VelroLin.Common.Attributes;

namespace CashPosExport.Helpers;

using Npgsql;
using System;
using System.Linq;

public static class NpgsqlExtensions
{
    public static NpgsqlDataSourceBuilder MapEnumTypes(this NpgsqlDataSourceBuilder builder, string hostAssembly)
    {
        // MapEnum is found by its (string, INpgsqlNameTranslator) signature. Passing null for both
        // leaves the PostgreSQL name and the translator to Npgsql's defaults.
        var methodToCall = builder.GetType().GetMethod("MapEnum", [typeof(string), typeof(INpgsqlNameTranslator)]) ?? throw new InvalidOperationException("Unable to find MapEnum method on NpgsqlDataSourceBuilder");

        // Scan the given assembly for entity enums - we have some common ones
        var entityEnums = Assembly.Load(hostAssembly).DefinedTypes.Where(i => i.BaseType == typeof(Enum) && i.GetCustomAttributes<EntityEnumAttribute>().Any()).ToList();
        if (entityEnums.Count != 0)
        {
            entityEnums.ForEach(e =>
            {
                if (e.GetCustomAttribute(typeof(EntityEnumAttribute), false) is not EntityEnumAttribute attribute)
                    return;
                if (!attribute.MapToOdataModel) return;
                methodToCall.MakeGenericMethod(e).Invoke(builder, [null, null]);
            });
        }
        return builder;
    }
}
