namespace TeldeRex.Helpers
{
    using System;
    using TeldeRex.ObjectModel.Base;

    public static class Creator
    {
        ///<summary>
        /// It creates the control instance that matches the type of the given element.
        ///</summary>
        public static object CreateInstance(BaseElement control)
        {
            if (control == null)
            {
                return null;
            }
            // Looks up the property view model named after the element type, e.g. Button resolves
            // to TeldeRex.ViewModel.Properties.ButtonViewModel.
            string className = string.Format("TeldeRex.ViewModel.Properties.{0}ViewModel", control.GetType().Name);
            // Without an assembly-qualified name, Type.GetType searches only the calling assembly
            // and mscorlib; unmatched types yield null.
            Type type = Type.GetType(className);
            if (type == null)
            {
                return null;
            }
            // The control type must have a public constructor taking the element, or Activator
            // throws.
            return Activator.CreateInstance(type, new object[] { control });
        }
    }
}
