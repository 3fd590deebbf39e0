// Stand-in for the maker's VelroLin framework (not served by any registry): only the members VelraRel uses.
namespace VelroLin.Common.Attributes;

/// <summary>Marks an enum that is stored as a database enum type; MapToOdataModel says whether it is mapped to the data source.</summary>
[AttributeUsage(AttributeTargets.Enum, Inherited = false)]
public sealed class EntityEnumAttribute(bool useAsTypeScriptEnum = true, bool useAsCSharpEnum = true) : Attribute
{
    public bool UseAsTypeScriptEnum { get; } = useAsTypeScriptEnum;

    public bool UseAsCSharpEnum { get; } = useAsCSharpEnum;

    public bool MapToOdataModel { get; set; } = true;
}
