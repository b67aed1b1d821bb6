/*
 * Checks how Sentence splits text marked with <a>...</a> into ordered plain and link parts, and
 * that an unclosed tag leaves the text whole with no parts.
 */
using eNet;
using Xunit;

// The advisor's texts mark links with <a>...</a>; Sentence splits them into plain and link parts.
public class SentenceTests
{
    // "*" marks a link part; "|" separates parts.
    [Theory]
    [InlineData("<a>all</a>", "all*")]
    [InlineData("Lead <a>link</a> tail", "Lead |link*| tail")]
    [InlineData("<a>link</a> tail", "link*| tail")]
    [InlineData("<a>l1</a> mid <a>l2</a>", "l1*| mid |l2*")]
    [InlineData("Lead <a>l1</a> mid <a>l2</a> tail", "Lead |l1*| mid |l2*| tail")]
    [InlineData("<a>l1</a> mid <a>l2</a> tail", "l1*| mid |l2*| tail")]
    public void SplitsPlainAndLinkPartsInOrder(string text, string expected)
    {
        var sentence = new Sentence(text);
        Assert.True(sentence.bHaveHyperlink);
        var parts = new string[sentence.szaParsedSentence.Length];
        for (int i = 0; i < parts.Length; i++)
            parts[i] = sentence.szaParsedSentence[i] + (sentence.baParsedIsHyperlink[i] ? "*" : "");
        Assert.Equal(expected, string.Join("|", parts));
    }

    [Fact]
    public void TextWithoutLinkKeepsTheSentenceAndNoParts()
    {
        // The text has only an opening tag, so no link is found. szSentence keeps the raw text
        // with the tag in it, and the parts array stays null.
        var sentence = new Sentence("no <a>link");
        Assert.False(sentence.bHaveHyperlink);
        Assert.Equal("no <a>link", sentence.szSentence);
        Assert.Null(sentence.szaParsedSentence);
    }
}
