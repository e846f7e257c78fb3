/*
 * Uses xUnit to check how LocalizationExt turns attributes into display texts: enum values through
 * EnumDescriptionConverter, and types and properties through the GetDisplayName and GetDescription
 * extension methods. The fixture types carry plain attributes alongside resource variants that
 * point at properties of Texts. Each test builds its own objects, so the tests share no state.
 */
using System;
using System.ComponentModel;
using System.Linq;
using LocalizationExt;
using Xunit;

namespace LocalizationExt.Tests
{
    public static class Texts
    {
        public static string Red { get { return "Rot"; } }
        public static string Box { get { return "Kiste"; } }
        public static string BoxInfo { get { return "Eine Kiste"; } }
        public static string Width { get { return "Breite"; } }
    }

    public enum Color
    {
        [Description("Light blue")] Blue,
        Green,
        [DescriptionRes(typeof(Texts), "Red")] Red,
    }

    /// <summary>
    /// Gapped's values 1 and 5 are not numbered 0, 1, 2 like Color's, so GetValuesAndNames still
    /// pairs them while GetNames is expected to throw IndexOutOfRangeException.
    /// </summary>
    public enum Gapped
    {
        [Description("One")] One = 1,
        Five = 5,
    }

    [DisplayName("Shape"), Description("A plane figure")]
    public class Shape
    {
        [Category("Size"), DisplayName("Width")] public int Width { get; set; }
        [DisplayName("Height")] public int Height { get; set; }
        [Category("Size")] public int Depth { get; set; }
        [Category("Size"), DisplayNameRes(typeof(Texts), "Width")] public int LocalWidth { get; set; }
        /// <summary>
        /// Texts has no Missing property, so the key itself is expected as the display name.
        /// </summary>
        [DisplayNameRes(typeof(Texts), "Missing")] public int Unknown { get; set; }
    }

    /// <summary>
    /// Square has no attributes of its own, yet it is expected to report Shape, its base class's
    /// display name.
    /// </summary>
    public class Square : Shape { }

    public class Plain { }

    [DisplayNameRes(typeof(Texts), "Box"), DescriptionRes(typeof(Texts), "BoxInfo")]
    public class Box { }

    public class LocalizationExtTests
    {
        [Fact]
        public void EnumValuesGiveTheirDescriptionsElseTheirNames()
        {
            EnumDescriptionConverter converter = new EnumDescriptionConverter(typeof(Color));
            Assert.Equal("Light blue", converter.ToDescription(Color.Blue));
            Assert.Equal("Green", converter.ToDescription(Color.Green));
            // Texts come out in declaration order, with Red taken from Texts.Red.
            Assert.Equal(new[] { "Light blue", "Green", "Rot" }, converter.Names);
            Assert.Equal(converter.Names, EnumDescriptionConverter.GetNames(typeof(Color)));
        }

        [Fact]
        public void TextGoesBackToItsEnumValue()
        {
            EnumDescriptionConverter converter = new EnumDescriptionConverter();
            converter._Enum = typeof(Color);
            Assert.Equal(Color.Blue, converter.FromDescription("Light blue"));
            Assert.Equal(Color.Green, converter.FromDescription("Green"));
            // Text that matches no value is expected to raise IndexOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => converter.FromDescription("Purple"));
        }

        [Fact]
        public void GappedValuesArePairedButNotIndexed()
        {
            Assert.Equal(
                new[] { "One", "Five" },
                EnumDescriptionConverter.GetValuesAndNames(typeof(Gapped)).Select(p => p.Value));
            Assert.Equal(
                new Enum[] { Gapped.One, Gapped.Five },
                EnumDescriptionConverter.GetValuesAndNames(typeof(Gapped)).Select(p => p.Key));
            Assert.Throws<IndexOutOfRangeException>(() => EnumDescriptionConverter.GetNames(typeof(Gapped)));
        }

        [Fact]
        public void TypesGiveTheirDisplayNameAndDescription()
        {
            Assert.Equal("Shape", typeof(Square).GetDisplayName());
            Assert.Equal("A plane figure", typeof(Shape).GetDescription());
            Assert.Equal("Plain", typeof(Plain).GetDisplayName());
            // Without a DisplayName, a type falls back to its own name, but without a Description
            // it gives an empty string.
            Assert.Equal(String.Empty, typeof(Plain).GetDescription());
        }

        [Fact]
        public void PropertiesGiveCategoryAndDisplayName()
        {
            // With no display name, Depth gives only its property name and its Size category is
            // dropped.
            Assert.Equal("Size. Width", typeof(Shape).GetProperty("Width").GetDisplayName());
            Assert.Equal("Height", typeof(Shape).GetProperty("Height").GetDisplayName());
            Assert.Equal("Depth", typeof(Shape).GetProperty("Depth").GetDisplayName());
        }

        [Fact]
        public void ResourceAttributesShowResourceTextsElseTheKey()
        {
            Assert.Equal("Rot", new EnumDescriptionConverter(typeof(Color)).ToDescription(Color.Red));
            Assert.Equal(Color.Red, new EnumDescriptionConverter(typeof(Color)).FromDescription("Rot"));
            Assert.Equal("Kiste", typeof(Box).GetDisplayName());
            Assert.Equal("Eine Kiste", typeof(Box).GetDescription());
            Assert.Equal("Size. Breite", typeof(Shape).GetProperty("LocalWidth").GetDisplayName());
            Assert.Equal("Missing", typeof(Shape).GetProperty("Unknown").GetDisplayName());
            Assert.Equal("Missing", new DescriptionResAttribute(typeof(Texts), "Missing").Description);
        }
    }
}
