/*
 * Builds an expression node that invokes a constructor, which must take no parameters.
 */
using System.Linq.Expressions;
using System.Reflection;

namespace alleBex
{
    internal static class InstanceHolder1221
    {
        internal static NewExpression Call(ConstructorInfo constructor) => Expression.New(constructor);
    }
}
