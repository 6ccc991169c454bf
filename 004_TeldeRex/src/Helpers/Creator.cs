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
            // Looks up a control named after the element type, e.g. ButtonElement resolves to
            // TeldeRex.Controls.ButtonElementControl.
            string className = string.Format("TeldeRex.Controls.{0}Control", control.GetType().Name);
            // Without an assembly-qualified name, Type.GetType searches only the calling assembly
            // and mscorlib; unmatched types yield null.
            Type type = Type.GetType(className);
            if (type == null)
            {
                return null;
            }
            // The control type must have a public constructor taking the element, or Activator
            // throws.
            object instance = Activator.CreateInstance(type, new object[] { control });
            return instance;
        }
    }
}
