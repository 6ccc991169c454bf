namespace TeldeRex.StringProtection
{
    using System;

    internal partial class ResourceStringLoader
    {
        internal class ModuleAttribute : Attribute
        {
            public ModuleAttribute(Object value)
            {
                // This runs every time an instance is built, which includes each time the
                // attribute is read through reflection.
                ResourceStringLoader.Initialize();
            }

            internal class ModuleHolder<T>
            {
                public ModuleHolder()
                {
                    // This makes the same call on every construction of the holder, for any T.
                    ResourceStringLoader.Initialize();
                }
            }
        }
    }
}
