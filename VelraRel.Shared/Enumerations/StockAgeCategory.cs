/*
 * Declares only NotSet, zero, which is also its default value.
 */
namespace VelraRel.Shared.Enumerations
{
    public enum StockAgeCategory
    {
        NotSet = 0
    }
}
