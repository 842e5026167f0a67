/*
 * Entity tracking states, declared as combinable [Flags] values that are powers of two.
 */
using System;

namespace PribeZa
{
    [Flags]
    public enum ObjectState
    {
        Unchanged = 1,
        Added = 2,
        Modified = 4,
        Deleted = 8
    }
}
