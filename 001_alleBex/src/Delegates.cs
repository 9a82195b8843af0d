/*
 * Declares two internal delegate signatures: an instance-plus-continuation callback and a
 * sender/args event handler.
 */
namespace alleBex {
    using System;

    internal delegate void InstanceCallback(IDescribable instance, Action callback);

    internal delegate void DataEventHandler(object sender, DocumentChangedEventArgs e);
}
