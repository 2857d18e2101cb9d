/*
 * Moves the first text bank of the sample ROM to a free bank through the Manage Memory dialog,
 * then checks that the captions are kept, the old bank is erased, the bank record is rewritten and
 * the free-bank and pointer counts follow.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DialogueEditor.Tests
{
    public class ManageMemoryTests
    {
        [Fact]
        public void MovingATextBankToAFreeBank()
        {
            DialogueEditor editor = TestRom.Load(TestRom.Sample());
            string[] items = TestRom.Items(editor);
            ManageMemory dialog = new ManageMemory(editor);
            dialog.Show();
            // The free banks are the sixteen 0xFF-filled banks TestRom makes from 0x300000 up.
            Assert.Equal(Enumerable.Range(0x30, 16).Select(b => (b << 16).ToString("X6")), TestRom.Find<ListBox>(dialog, "LB_Available").Items.Cast<string>());

            TestRom.Find<ComboBox>(dialog, "CB_Bank1").SelectedItem = "350000";
            TestRom.Find<Button>(dialog, "BTN_Apply").PerformClick();

            Assert.Equal(items, TestRom.Items(editor));
            Assert.True(editor.data.Skip(0x0D0000).Take(0x10000).All(b => b == 0xFF));
            // The record's bank byte is the file bank plus 0xC0: 0x35 gives 0xF5, as 0x0D gave
            // 0xCD.
            Assert.Equal(0xF5, editor.data[0xDF82]);
            editor.CheckAvailableBanks();
            Assert.DoesNotContain(0x350000, editor.AvailableBanks);
            Assert.Contains(0x0D0000, editor.AvailableBanks);
            // With no text bank at 0x0D0000 there are 768 more caption slots.
            Assert.Equal((3324 + 768).ToString(), TestRom.Find<Label>(editor, "LBL_RemPointers").Text);
            // Apply closes the dialog, which disposes it.
            Assert.True(dialog.IsDisposed);
        }
    }
}
