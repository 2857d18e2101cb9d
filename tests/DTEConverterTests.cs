using System.Linq;
using Xunit;

namespace DialogueEditor.Tests
{
    public class DTEConverterTests
    {
        [Fact]
        public void CaptionDecodesAndEncodesBack()
        {
            // As ReadFromData reads it: a name, a character, a line break, a code with a
            // parameter, characters and a pair.
            DialogueItem item = new DialogueItem(0x02);
            foreach (byte b in new byte[] { 0x5E, 0x01, 0x11, 0x05, 0x27, 0x3E, 0xA7, 0x48, 0x00 })
                item.AddByte(b);
            Assert.Equal("<A 0>!\r\n<DELAY 5>Hello", item.Text);
            Assert.Equal("TERRA!Hello", item.StrippedText);

            // The RichTextBox gives "\n"; pairs are taken left to right ("el", "lo").
            item.Text = "<A 0>!\n<DELAY 5>Hello";
            Assert.Equal(new byte[] { 0x02, 0x5E, 0x01, 0x11, 0x05, 0x27, 0xE5, 0xEA, 0x00 }, item.Bytes);
            Assert.Equal("<A 0>!\r\n<DELAY 5>Hello", item.Text);
        }

        [Fact]
        public void EveryByteValueDecodesToTextThatEncodesBackToIt()
        {
            Assert.Equal("", DTEConverter.StringFromByte(new byte[] { 0x00 }, 0));
            for (int b = 1; b < 256; b++)
            {
                byte[] bytes = { (byte)b, 7, 0 };
                string text = DTEConverter.StringFromByte(bytes, 0);
                byte[] expected = bytes.Take(DTEConverter.IndexAdvance).Concat(new byte[] { 0 }).ToArray();
                Assert.Equal(expected, DTEConverter.BytesFromString(text));
            }
        }

        [Theory]
        [InlineData("Hi{")]          // a character that is not in the table
        [InlineData("\r")]           // a lone carriage return
        [InlineData("<PAUSE")]       // a tag that is not closed
        [InlineData("<FOO>")]        // an unknown tag
        [InlineData("<A 14>")]       // a name index out of range
        [InlineData("<DELAY 256>")]  // a parameter out of range
        [InlineData("<DELAY>")]      // a missing parameter
        [InlineData("<PAUSE 1>")]    // a parameter on a code that takes none
        [InlineData("<END>")]        // the script separator is no tag
        public void TextThatCantBeEncodedGivesFF(string text)
        {
            Assert.Equal(new byte[] { 0xFF }, DTEConverter.BytesFromString(text));
        }
    }
}
