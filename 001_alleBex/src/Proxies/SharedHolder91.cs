namespace alleBex
{
    internal static class SharedHolder91
    {
        internal static UnitCategory? ec2d74bf3d0b90b77cdf0b75d79b761a960(ColumnDescriptor descriptor) => descriptor.UnitType;
    }
}
