/// <summary>
/// Checks that a ColorBox constructor stores the ints in order, skips alpha when false is passed,
/// and leaves later parts unset. It also checks that InstanceCount rises by one.
/// </summary>
public sealed class ColorBoxTests
{
    [Xunit.Fact]
    public void ConstructorsStoreTheColourAndTheBox()
    {
        int count = ColorBox.InstanceCount;
        ColorBox box = new ColorBox(1, 2, 3, 4, false, 5, 6, 7);
        Xunit.Assert.Equal(new object[] { 1, 2, 3, false, 5, 6, 7, false, false, count + 1 }, new object[] { box.Red(), box.Green(), box.Blue(), box.HasAlpha(), box.Left(), box.Top(), box.Right(), box.HasBottom(), box.HasPadding(), ColorBox.InstanceCount });
        box = new ColorBox(1, 2, 3, 4);
        Xunit.Assert.True(box.HasAlpha());
        Xunit.Assert.False(box.HasLeft());
    }
}
