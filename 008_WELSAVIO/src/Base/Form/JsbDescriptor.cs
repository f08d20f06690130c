/*
 * Names one object to bind into the page, with Sync and ASync flags that can be combined.
 */
using System;

namespace WELSAVIO.Base.Form
{
    public class JsbDescriptor
    {
        public string Name { get; set; }
        public object Object { get; set; }
        public JsbType Type { get; set; }

        [Flags]
        public enum JsbType
        {
            Sync = 0x02,
            ASync = 0x04
        }
    }
}
