using System;

namespace SelvaRa.Localize
{
    /// <summary>
    /// What TypeUtils caches about a type.
    /// </summary>
    internal class MetaType
    {
        public readonly Type Type;

        public MetaType(Type type)
        {
            Type = type;
        }
    }
}
