// Stand-in for the maker's VelroLin framework (not served by any registry): only the members VelraRel uses.
namespace VelroLin.Common.Enumerations;

/// <summary>How the UI presents a handled exception.</summary>
public enum ExResponseType
{
    Warning
}
