// Stand-in for the maker's VelroLin framework (not served by any registry): only the members VelraRel uses.
namespace VelroLin.Odata.Attributes;

/// <summary>Names the OData entity set that an entity class is published under.</summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class OdataEntitySetAttribute(string EntitySetName) : Attribute
{
    public string EntitySetName { get; } = EntitySetName;
}
