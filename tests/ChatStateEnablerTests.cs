/*
 * Drives Host.Page with metadata arguments and checks what the extension writes: a form with
 * #Chat_Enabled=True ends in a script, the other forms get no script, and names that differ only
 * in case must throw.
 */
using Xunit;

public class ChatStateEnablerTests
{
    [Fact]
    public void ChatFormGetsTheChatScript()
    {
        Assert.Matches(@"<script>\s+document\.addEventListener[\s\S]+</script>\s*$", Host.Page("#Chat_Enabled=True", "other=x"));
    }

    [Theory]
    [InlineData("other=true")]
    [InlineData("#chat_enabled=yes")]
    public void OtherFormsGetNoScript(string element)
    {
        Assert.DoesNotContain("<script>", Host.Page(element));
    }

    [Fact]
    public void NamesDifferingOnlyInCaseThrow()
    {
        Assert.Throws<System.InvalidOperationException>(() => Host.Page("#chat_enabled=true", "#CHAT_ENABLED=true"));
    }
}
