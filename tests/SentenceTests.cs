using eNet;
using Xunit;

public class SentenceTests
{
    [Fact]
    public void LeadLinkTail()
    {
        var s = new Sentence("Lead <a>link</a> tail");
        Assert.Equal(new[] { "Lead ", "link", " tail" }, s.szaParsedSentence);
        Assert.Equal(new[] { false, true, false }, s.baParsedIsHyperlink);
    }
}
