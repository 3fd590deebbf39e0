// Stand-in for the maker's VelroLin framework (not served by any registry): only the members VelraRel uses.
namespace VelroLin.Common.Interfaces;

/// <summary>Marks an entity that is a source document of a stock or cash movement.</summary>
public interface ISourceDocument
{
}
