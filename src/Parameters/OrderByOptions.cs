/*
 * Names one field to sort by and its direction, using MoreLinq's OrderByDirection enum;
 * PageOptions holds a sequence of these.
 */
using MoreLinq;

namespace ApiTools.Parameters
{
    public class OrderByOptions
    {
        public string? OrderBy { get; set; }
        public OrderByDirection OrderByDirection { get; set; }

        public OrderByOptions()
        {

        }

        public OrderByOptions(string orderBy, OrderByDirection orderByDirection)
        {
            OrderBy = orderBy;
            OrderByDirection = orderByDirection;
        }
    }
}
