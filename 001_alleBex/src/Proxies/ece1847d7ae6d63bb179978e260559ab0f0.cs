using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class ece1847d7ae6d63bb179978e260559ab0f0
    {
        internal static DataRowCollection ec2d74bf3d0b90b77cdf0b75d79b761a960(DataTable table) => table.Rows;
    }
}
