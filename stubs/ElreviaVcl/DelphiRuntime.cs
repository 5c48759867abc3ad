// Stand-in for the Delphi.NET runtime names that the Elrevia.Vcl declarations use (the unit and
// set/subrange attributes, and the runtime and DB classes named in its signatures). Only what the
// declarations name; no runtime behaviour.
using System;

namespace Elrevia.Delphi
{
    /// <summary>Names the Delphi unit a type was declared in.</summary>
    public class TUnitNameAttribute : Attribute
    {
        public readonly string UnitName;
        public TUnitNameAttribute(string unitName) { UnitName = unitName; }
    }

    /// <summary>Marks a flags enum as a Delphi set over the given element enum.</summary>
    public class TSetElementTypeAttribute : Attribute
    {
        public readonly Type ElementType;
        public TSetElementTypeAttribute(Type elementType) { ElementType = elementType; }
    }

    /// <summary>Marks an enum as a subrange of another enum.</summary>
    public class TSubrangeAttribute : Attribute
    {
    }

    /// <summary>The bounds of a subrange and the enum it is taken from.</summary>
    public class TUInt32SubrangeAttribute : Attribute
    {
        public readonly uint Low, High;
        public readonly Type BaseType;
        public TUInt32SubrangeAttribute(uint low, uint high, Type baseType) { Low = low; High = high; BaseType = baseType; }
    }
}

namespace Elrevia.Delphi.System
{
    public class TList
    {
    }

    public class TFiler
    {
    }
}

namespace Elrevia.Vcl
{
    public class TParams
    {
    }

    public class TIndexDef
    {
    }

    public class EUpdateError : Exception
    {
    }
}
