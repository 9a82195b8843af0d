/*
 * Application lifecycle hook: OnStartup reads values from a NotificationInfo object (fetched
 * through the same holder chain on each use) and caches them as a bool/double/bool/DateTime tuple
 * in a shared holder, then runs the scheduled update check. OnShutdown writes tuple items 2 and 3
 * back to that object and stores a last-check value, so it relies on OnStartup having filled the
 * tuple first.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Extensions;

namespace alleBex
{
    sealed class Startup : IAppLifecycle
    {
        public bool OnStartup(Autodesk.Revit.UI.UIControlledApplication application)
        {
            // lastCheck starts at default(DateTime) and is overwritten through the ref argument.
            DateTime lastCheck = default(DateTime);

            InstanceHolder00711.Invoke(SentinelHolder1052.Call(InstanceHolder0572.Call(DuskyCanopyHolder.Invoke())), ref lastCheck);

            // Item4 of the tuple is the lastCheck value just read; the other three items are read
            // from the notification object in the order bool, double, bool.
            SingletonHolder522.Invoke().Value = new ValueTuple<bool, double, bool, DateTime>(
                                                    InstanceHolder8.Call(InstanceHolder0572.Call(DuskyCanopyHolder.Invoke())),
                                                    SelfInstanceHolder063.Call(InstanceHolder0572.Call(DuskyCanopyHolder.Invoke())),
                                                    SentinelHolder01.Call(InstanceHolder0572.Call(DuskyCanopyHolder.Invoke())),
                                                    lastCheck);
            UpdateNotifier.RunScheduledCheck();
            // Whether startup reports success is a resource flag, not the outcome of the calls
            // above.
            return ResourceData.ReadInt32(34180) != 0;
        }

        public void OnShutdown(Autodesk.Revit.UI.UIControlledApplication application)
        {
            Host090.Call(InstanceHolder0572.Call(DuskyCanopyHolder.Invoke()), SingletonHolder522.Invoke().Value.Item2);
            NotificationInfo notificationInfo = InstanceHolder0572.Call(DuskyCanopyHolder.Invoke());
            ValueTuple<bool, double, bool, DateTime> values = SingletonHolder522.Invoke().Value;
            SingletonHolder0795.Call(notificationInfo, values.Item3);
            NotificationInfo checkInfo = InstanceHolder0572.Call(DuskyCanopyHolder.Invoke());
            // The last-check time saved at shutdown comes from Host045 and not from Item4 of the
            // cached tuple.
            DateTime lastCheck = Host045.Invoke().Value;
            Holder0736.Call(checkInfo, InstanceHolder0511.Invoke(ref lastCheck, StringResource.ReadString(166683)));
        }
    }
}
