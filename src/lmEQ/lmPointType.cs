/*
 * Tells whether a point is an EQ band or a filter.
 */
namespace lmEQ
{
    public enum lmPointType
    {
        EQ,
        Filter
    }
}
