/*
 * Prints six numbered lines showing the texts LocalizationExt derives from attributes on an enum,
 * a class and its properties. Enum texts come from EnumDescriptionConverter, used either as an
 * instance bound to one enum type or through its static helpers. Type and property texts come from
 * the GetDisplayName and GetDescription extension methods.
 */
using System;
using System.ComponentModel;
using LocalizationExt;

namespace Example
{
    // Stands for the caller's own resources, such as a class generated from a .resx file.
    public static class Strings
    {
        public static string Fast { get { return "Schnell"; } }
        public static string Parcel { get { return "Paket"; } }
        public static string Weight { get { return "Gewicht"; } }
    }

    public enum Speed
    {
        [Description("Very slow")] Slow,
        Normal,
        /// <summary>
        /// DescriptionRes names Strings and its property Fast, and the tests expect that property's
        /// value, Schnell, to be shown.
        /// </summary>
        [DescriptionRes(typeof(Strings), "Fast")] Fast,
    }

    public enum Priority { Low = 10, High = 20 }

    [DisplayNameRes(typeof(Strings), "Parcel"), Description("Something to ship")]
    public class Parcel
    {
        /// <summary>
        /// The tests expect a property with both Category and a display name to show "category.
        /// name", so this should print Size. Gewicht.
        /// </summary>
        [Category("Size"), DisplayNameRes(typeof(Strings), "Weight")] public double Weight { get; set; }
        [DisplayName("Sender")] public string From { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            EnumDescriptionConverter converter = new EnumDescriptionConverter(typeof(Speed));
            Console.WriteLine("1. ToDescription(Speed.Slow): " + converter.ToDescription(Speed.Slow));
            Console.WriteLine("1. Names: " + String.Join(", ", EnumDescriptionConverter.GetNames(typeof(Speed))));

            EnumDescriptionConverter back = new EnumDescriptionConverter();
            // This converter gets its enum type through _Enum rather than its constructor, and it
            // is set before FromDescription is called.
            back._Enum = typeof(Speed);
            Console.WriteLine("2. FromDescription(\"Very slow\"): " + back.FromDescription("Very slow"));

            foreach (var pair in EnumDescriptionConverter.GetValuesAndNames(typeof(Priority)))
            {
                // The keys are Enum values, so Convert.ToInt32 gives the declared numbers 10 and
                // 20.
                Console.WriteLine("3. " + Convert.ToInt32(pair.Key) + " = " + pair.Value);
            }

            Console.WriteLine("4. Parcel: " + typeof(Parcel).GetDisplayName() + " - " + typeof(Parcel).GetDescription());

            foreach (var property in typeof(Parcel).GetProperties())
            {
                Console.WriteLine("5. " + property.Name + ": " + property.GetDisplayName());
            }

            Console.WriteLine("6. Resource texts: " + converter.ToDescription(Speed.Fast) + ", "
                + typeof(Parcel).GetDisplayName() + ", " + typeof(Parcel).GetProperty("Weight").GetDisplayName());
        }
    }
}
