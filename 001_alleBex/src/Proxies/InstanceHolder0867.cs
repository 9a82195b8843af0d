/*
 * Points a BindingSource at a new data source, so controls bound to it then show that data.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0867
    {
        internal static void Invoke(BindingSource bindingSource, object dataSource) => bindingSource.DataSource = dataSource;
    }
}
