/*
 * Exposes one error message to DevExpress through INameProvider. GetNames returns an empty array
 * when Moraine.Invoke yields null or empty text, and otherwise an array holding that text. Reset
 * runs the stored function through FuncRunner and passes the result to HolderCS.Invoke.
 */
using System;
using DevExpress.XtraEditors.DXErrorProvider;

namespace alleBex
{
    internal sealed class ErrorMessageSource : INameProvider
    {
        public ErrorMessageSource(Func<string> function)
        {
            this.function = function;
        }

        public Func<string> Function
        {
            get
            {
                return this.function;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return this.errorMessage;
            }
            set
            {
                this.errorMessage = value;
            }
        }

        public string[] GetNames()
        {
            if (StringExtensions.IsNullOrEmpty(Moraine.Invoke(this)))
            {
                return Array.Empty<string>();
            }
            // Both the array length and the slot written come from stored integers, and
            // Moraine.Invoke is called a second time to fill that slot.
            string[] array = StringArrayFactory.CreateArray(ResourceData.ReadInt32(916));
            array[ResourceData.ReadInt32(920)] = Moraine.Invoke(this);
            return array;
        }

        public void Reset()
        {
            HolderCS.Invoke(this, FuncRunner.Run(InstanceHolder037.Invoke(this)));
        }

        private readonly Func<string> function;

        private string errorMessage;
    }
}
