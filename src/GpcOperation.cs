/*
 * Names the four clipping operations; their declared order numbers them Difference 0 through Union
 * 3.
 */
namespace GPCWrapper
{
public enum GpcOperation
{
    Difference,
    Intersection,
    XOr,
    Union
};
}
