/*
 * Writes point records into a file through the FieldLinkNative library. The file is created, each
 * distinct layer name becomes a layer under the file's default coordinate space, and each point is
 * then added to its layer while writing is suspended. Every native call that can fail is followed
 * by CheckError, which turns the library's error state into an ExportException. The points
 * sequence is enumerated twice, once for layers and once for points, so it must yield the same
 * layer names both times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace alleBex
{
    internal sealed class ItemExporter : IReportExporter
    {
        public string Title
        {
            get { return SingletonHolder00410.Invoke(); }
        }

        public string Summary
        {
            get { return Holder742.Invoke(StringResource.ReadString(296662)); }
        }

        public double Scale(double value)
        {
            // Divides by a stored factor; if it were 4, 10.0 would become 2.5.
            return value / ResourceData.ReadDouble(64076);
        }

        /// <summary>
        /// Initialises the native library and always exits it at the end, closing the file even
        /// when CheckError throws.
        /// </summary>
        public void Export(IEnumerable<PointRecord> points, string path)
        {
            if (SingletonHolder10611.Invoke(path))
            {
                Slot0502.Invoke(path);
                Holder055.Invoke(ResourceData.ReadInt32(64084));
            }
            FieldLinkNative.TFLInit();
            var fileInformation = new FieldLinkNative.FileInformation
            {
                Size = ResourceData.ReadDouble(64088),
                Version = (uint)ResourceData.ReadInt32(64096)
            };

            // Each record goes with its marshalled size, converted by Holder082, so the native
            // side receives the struct length along with the data.
            FieldLinkNative.FileHandle handle = FieldLinkNative.TFLCreate(path, fileInformation, (FieldLinkNative.CreateMode)ResourceData.ReadInt32(64100), Holder082.Invoke((ulong)Marshal.SizeOf(fileInformation)));
            // Lets the finally block call TFLResumeWrite only when TFLSuspendWrite actually ran.
            bool suspended = false;
            try
            {
            CheckError(handle);

            FieldLinkNative.CoordSpaceRecord coordSpace = default(FieldLinkNative.CoordSpaceRecord);
            FieldLinkNative.TFLGetDefaultCSpace(handle, ref coordSpace, Holder082.Invoke((ulong)Marshal.SizeOf(coordSpace)));
            Guid coordSpaceId = coordSpace.Id;

            // Distinct runs before ToDictionary, which would otherwise throw on a repeated name;
            // points on layers A, B, A yield two layers, each with a fresh GUID.
            Dictionary<string, Guid> layers = points
                .Select(point => DecodeText(InstanceHolder484.Call(point)))
                .Distinct()
                .ToDictionary(name => name, name => FieldLinkNative.TFLGenerateGUID());

            foreach (KeyValuePair<string, Guid> layer in layers)
            {
                var layerRecord = new FieldLinkNative.LayerRecord
                {
                    Name = layer.Key,
                    Id = layer.Value,
                    IsVisible = ResourceData.ReadInt32(64104) != 0,
                    ParentId = coordSpaceId
                };
                FieldLinkNative.TFLAddLayer(handle, layerRecord, Holder082.Invoke((ulong)Marshal.SizeOf(layerRecord)));
                CheckError(handle);
            }

            FieldLinkNative.TFLSuspendWrite(handle);
            suspended = true;
            foreach (PointRecord point in points)
            {
                FieldLinkNative.DPointRecord pointRecord = default(FieldLinkNative.DPointRecord);
                // Uses the same DecodeText step as layer collection; a name not seen in the first
                // pass throws KeyNotFoundException.
                pointRecord.ParentId = layers[DecodeText(InstanceHolder484.Call(point))];
                pointRecord.X = Holder865.Call(point);
                pointRecord.Y = SingletonHolder059.Call(point);
                pointRecord.Z = ChartAxis.Call(point);
                string code = HolderDH.Call(point);
                // A null from the accessor or from InstanceHolder236 becomes an empty string.
                pointRecord.Code = (code != null ? InstanceHolder236.Invoke(code) : null) ?? "";
                string description = SigmaSlot.Call(point);
                pointRecord.Description = (description != null ? InstanceHolder236.Invoke(description) : null) ?? "";
                pointRecord.LayerId = coordSpaceId;
                pointRecord.Id = FieldLinkNative.TFLGenerateGUID();
                FieldLinkNative.TFLAddDPoint(handle, ref pointRecord, Holder082.Invoke((ulong)Marshal.SizeOf(pointRecord)));
                CheckError(handle);
            }

            }
            finally
            {
                if (suspended)
                    FieldLinkNative.TFLResumeWrite(handle);
                FieldLinkNative.TFLClose(ref handle);
                FieldLinkNative.TFLExit();
            }
        }

        /// <summary>
        /// Any value other than NoError aborts the export, with the enum name as the message.
        /// </summary>
        private static void CheckError(FieldLinkNative.FileHandle handle)
        {
            FieldLinkNative.FieldLinkError error = FieldLinkNative.TFLGetError(handle);
            if (error != FieldLinkNative.FieldLinkError.NoError)
                throw new ExportException(error.ToString());
        }

        /// <summary>
        /// Empty names are replaced with a default resource string, so unnamed points share one
        /// layer.
        /// </summary>
        internal static string DecodeText(string text)
        {
            return InstanceHolder236.Call(StringExtensions.DefaultIfEmpty(text, StringResource.ReadString(296671)));
        }

        private sealed class ExportException : Exception
        {
            public ExportException(string message)
            : base(message) { }
        }
    }
}
