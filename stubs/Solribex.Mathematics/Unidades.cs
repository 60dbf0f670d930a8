// Stand-in for the maker's Solribex.Mathematics library (not to be had): the units that the
// screens read, each a value with the ToString that the cards show.
using System.Globalization;

namespace Solribex.Mathematics.Model.Dimensions
{
    public readonly record struct Percent(float Value)
    {
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + " %";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Area
{
    public readonly record struct Hectare(double Value)
    {
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + " ha";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Length
{
    public readonly record struct Metre(double Value)
    {
        public static Metre Zero => new(0);

        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + " m";
    }

    public readonly record struct Kilometre(double Value)
    {
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + " km";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Speed
{
    public readonly record struct KilometrePerHour(float Value)
    {
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + " km/h";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Time
{
    public readonly record struct Second(double Value)
    {
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + " s";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.PlaneAngle
{
    public readonly record struct ArcDegree(double Value)
    {
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + "°";
    }
}

namespace Solribex.Mathematics.Model.PlaneAngle
{
    using Solribex.Mathematics.Model.Dimensions.PlaneAngle;

    public readonly record struct LatitudeArcMeasurement(ArcDegree Value)
    {
        public override string ToString() => Value.ToString();
    }

    public readonly record struct LongitudeArcMeasurement(ArcDegree Value)
    {
        public override string ToString() => Value.ToString();
    }
}
