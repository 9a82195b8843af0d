namespace alleBex
{
    internal static class StaticHolder1222
    {
        internal static void Invoke(SheetInfo sheetInfo, string status) => sheetInfo.Status = status;

        internal static void Call(SheetInfo sheetInfo, string status) => sheetInfo.Status = status;

        internal static void eca1be15dda8420c2373091f2099d2567d0(SheetInfo sheetInfo, string status) => sheetInfo.Status = status;

        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(SheetInfo sheetInfo, string status) => sheetInfo.Status = status;
    }
}
