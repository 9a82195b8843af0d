using System;

namespace alleBex
{
    internal static class StaticHolder1193
    {
        internal static Type ec2d74bf3d0b90b77cdf0b75d79b761a960(System.Reflection.PropertyInfo property) => property.PropertyType;
    }
}
