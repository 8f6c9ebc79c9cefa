/*
 * Checks that a resource name formatted with a type comes back unchanged: type 4 adds
 * "NetImage::", types below 3 add nothing.
 */
using OFrameWork;
using Xunit;

public class ResUtilTests
{
	[Fact]
	public void PrefixedNameComesBackFromBothParsers()
	{
		string name = "a.png".FormatResName(4);

		Assert.Equal("NetImage::a.png", name);
		Assert.Equal("a.png", name.GetOriginResName(4));
		Assert.Equal("a.png", name.GetOriginResNameByString());
	}

	[Fact]
	public void TypeBelowThreeCarriesNoPrefix()
	{
		Assert.Equal("a.png", "a.png".FormatResName(1));
		Assert.Equal("a.png", "a.png".GetOriginResName(1));
	}

	[Fact]
	public void TypeIsReadFromPrefixOrIsThree()
	{
		Assert.Equal(4, ResUtil.getResTypeByName("NetImage::a.png"));
		// An unprefixed name reads as type 3.
		Assert.Equal(3, ResUtil.getResTypeByName("a.png"));
	}

	[Fact]
	public void NameWithNoPrefixIsLeftAsItIs()
	{
		Assert.Equal("a.png", "a.png".GetOriginResNameByString());
	}
}
