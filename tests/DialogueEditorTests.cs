/*
 * Exercises the DialogueEditor window end to end: each test loads an in-memory ROM through
 * TestRom, drives controls by name with SelectedIndex, Text and PerformClick or calls WriteToData,
 * ImportScript and ExportScript, then checks the caption list lines, the LBL_RemPointers and
 * LBL_RemBytes counts and raw ROM bytes. The first test instead starts the real entry point and
 * closes its window from an Application.Idle handler, as Application.Run blocks until the message
 * loop ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DialogueEditor.Tests
{
    public class DialogueEditorTests
    {
        [Fact]
        public void StartOpensMainWindowAndFileCloseClosesIt()
        {
            Form opened = null;
            bool closed = false;
            EventHandler idle = null;
            // Application.Idle fires again and again, so the handler unsubscribes itself first and
            // its checks run only once, when the loop first goes idle.
            idle = (s, e) =>
            {
                Application.Idle -= idle;
                // Main's window is the last form opened by the time its loop is idle.
                opened = Application.OpenForms[Application.OpenForms.Count - 1];
                ToolStripMenuItem file = (ToolStripMenuItem)opened.MainMenuStrip.Items["fileToolStripMenuItem"];
                file.DropDownItems["closeToolStripMenuItem"].PerformClick();
                // Close on a window not shown with ShowDialog disposes it, so IsDisposed tells
                // whether the Close menu item closed the window.
                closed = opened.IsDisposed;
                // Ends the loop even when Close did nothing, so the test fails and does not hang.
                Application.ExitThread();
            };
            Application.Idle += idle;
            // Main takes no arguments, so the entry point is invoked with null; the call returns
            // only after ExitThread ends the loop.
            typeof(DialogueEditor).Assembly.EntryPoint.Invoke(null, null);
            Assert.IsType<DialogueEditor>(opened);
            Assert.True(closed);
        }

        [Fact]
        public void LoadROMListsCaptionsAndCounts()
        {
            DialogueEditor editor = TestRom.Load(TestRom.Sample());
            // Each line is the index in four digits, a number one above it, and the caption as
            // StrippedText gives it: <A 0> becomes TERRA and the line break and <DELAY 5> are
            // dropped.
            Assert.Equal(new[] { "0000. ($0001). TERRA!Hello", "0001. ($0002). ", "0002. ($0003). The end" }, TestRom.Items(editor));
            Assert.Equal("3324", TestRom.Find<Label>(editor, "LBL_RemPointers").Text);
            // The three bank limits less the 15 bytes of captions and the final 0.
            Assert.Equal((0xFFFF + 0xF0FF + 0xFFFF - 16).ToString(), TestRom.Find<Label>(editor, "LBL_RemBytes").Text);
        }

        [Fact]
        public void SelectingCaptionShowsItsText()
        {
            DialogueEditor editor = TestRom.Load(TestRom.Sample());
            TestRom.Find<ListBox>(editor, "LB_Dialog").SelectedIndex = 0;
            // The RichTextBox may hold line breaks as "\n", so the text is compared with "\n"
            // breaks.
            Assert.Equal("<A 0>!\n<DELAY 5>Hello", TestRom.Find<RichTextBox>(editor, "RTB_Text").Text.Replace("\r\n", "\n"));
        }

        [Fact]
        public void ApplyEncodesTheSelectedCaption()
        {
            DialogueEditor editor = TestRom.Load(TestRom.Sample());
            RichTextBox text = TestRom.Find<RichTextBox>(editor, "RTB_Text");
            Button apply = TestRom.Find<Button>(editor, "BTN_Apply");
            Label rembytes = TestRom.Find<Label>(editor, "LBL_RemBytes");
            int before = int.Parse(rembytes.Text);

            // No line selected: nothing happens.
            text.Text = "Ignored";
            apply.PerformClick();
            Assert.Equal("0001. ($0002). ", TestRom.Items(editor)[1]);

            TestRom.Find<ListBox>(editor, "LB_Dialog").SelectedIndex = 1;
            // This encodes as 03 01 9D 80 A4 3D 00 (<A 1>, the break, "Th", "e ", "en", "d", the
            // terminator): seven bytes in place of the single 0 before, so the remaining bytes
            // drop by 6, and <A 1> shows as LOCKE in the list.
            text.Text = "<A 1>\nThe end";
            apply.PerformClick();
            Assert.Equal("0001. ($0002). LOCKEThe end", TestRom.Items(editor)[1]);
            Assert.Equal(before - 6, int.Parse(rembytes.Text));
        }

        [Fact]
        public void AddNewCaptionAppendsAnEmptyCaption()
        {
            DialogueEditor editor = TestRom.Load(TestRom.Sample());
            // The new caption is a lone 0 byte, so it takes one pointer and one byte: 3323
            // pointers left and the limits less 17.
            TestRom.Find<Button>(editor, "BTN_Add").PerformClick();
            Assert.Equal("0003. ($0004). ", TestRom.Items(editor)[3]);
            Assert.Equal(3, TestRom.Find<ListBox>(editor, "LB_Dialog").SelectedIndex);
            Assert.Equal("3323", TestRom.Find<Label>(editor, "LBL_RemPointers").Text);
            Assert.Equal((0xFFFF + 0xF0FF + 0xFFFF - 17).ToString(), TestRom.Find<Label>(editor, "LBL_RemBytes").Text);
        }

        [Fact]
        public void SaveMovesACaptionThatReachesTheBankLimitToTheNextBank()
        {
            // 330 captions of 201 bytes: caption 327 would reach 0xFFFF and starts bank 0x0E0000.
            string script = Path.GetTempFileName();
            // Each caption is 200 'A' bytes plus its terminator, as "AA" is no pair; the "\r\n"
            // before <END> separates captions and is not part of them.
            File.WriteAllText(script, string.Concat(Enumerable.Repeat(new string('A', 200) + "\r\n<END>\r\n", 330)));
            DialogueEditor editor = TestRom.Load(TestRom.Sample());
            Assert.Null(editor.ImportScript(script));
            string[] items = TestRom.Items(editor);

            editor.WriteToData();
            // The first bank record's first two bytes become 0x0147, 327 read little-endian, the
            // caption that opens bank 0x0E0000; the other records keep FF FF.
            Assert.Equal(new byte[] { 0x47, 0x01, 0xCD, 0xFF, 0xFF, 0xCE }, editor.data.Skip(0xDF80).Take(6));
            // 0x20 is 'A', the first byte of the caption that moved.
            Assert.Equal(0x20, editor.data[0x0E0000]);
            // Reading the written image back gives the same list.
            Assert.Equal(items, TestRom.Items(TestRom.Load(editor.data)));

            // 958 such captions fill the three banks; one more still leaves Remaining Text Space
            // above 0, but has no bank to move to: nothing is written.
            File.WriteAllText(script, string.Concat(Enumerable.Repeat(new string('A', 200) + "\r\n<END>\r\n", 959)));
            Assert.Null(editor.ImportScript(script));
            // A failed write must leave the ROM image byte for byte as it was.
            byte[] before = (byte[])editor.data.Clone();
            Assert.False(editor.WriteToData());
            Assert.Equal(before, editor.data);
            File.Delete(script);
        }

        [Fact]
        public void SaveROMWritesTheLoadedFile()
        {
            string rom = Path.GetTempFileName();
            File.WriteAllBytes(rom, TestRom.Sample());
            DialogueEditor editor = TestRom.Load(File.ReadAllBytes(rom));
            // Save ROM writes to filepath, which here names the temporary copy.
            editor.filepath = rom;
            TestRom.Find<ListBox>(editor, "LB_Dialog").SelectedIndex = 2;
            TestRom.Find<RichTextBox>(editor, "RTB_Text").Text = "The new end";
            TestRom.Find<Button>(editor, "BTN_Apply").PerformClick();

            ToolStripMenuItem file = (ToolStripMenuItem)editor.MainMenuStrip.Items["fileToolStripMenuItem"];
            file.DropDownItems["saveROMToolStripMenuItem"].PerformClick();
            Assert.Equal(TestRom.Items(editor), TestRom.Items(TestRom.Load(File.ReadAllBytes(rom))));
            Assert.Equal("0002. ($0003). The new end", TestRom.Items(editor)[2]);
            File.Delete(rom);
        }

        [Fact]
        public void ExportThenImportGivesTheSameList()
        {
            string script = Path.GetTempFileName();
            DialogueEditor editor = TestRom.Load(TestRom.Sample());
            editor.ExportScript(script);
            // Each caption is written with "\r\n" line breaks and followed by "\r\n<END>\r\n", so
            // the empty caption leaves a bare separator.
            Assert.Equal("<A 0>!\r\n<DELAY 5>Hello\r\n<END>\r\n\r\n<END>\r\nThe end\r\n<END>\r\n", File.ReadAllText(script));

            // Import replaces the whole one-caption list of this image, so the lists and both
            // counts come out the same.
            DialogueEditor other = TestRom.Load(TestRom.Make(new byte[] { 0x20, 0x00 }));
            Assert.Null(other.ImportScript(script));
            Assert.Equal(TestRom.Items(editor), TestRom.Items(other));
            Assert.Equal(TestRom.Find<Label>(editor, "LBL_RemPointers").Text, TestRom.Find<Label>(other, "LBL_RemPointers").Text);
            Assert.Equal(TestRom.Find<Label>(editor, "LBL_RemBytes").Text, TestRom.Find<Label>(other, "LBL_RemBytes").Text);
            File.Delete(script);
        }

        [Fact]
        public void ImportThatCantBeTakenChangesNothing()
        {
            string script = Path.GetTempFileName();
            DialogueEditor editor = TestRom.Load(TestRom.Sample());
            string[] items = TestRom.Items(editor);

            // The unknown tag in the second caption fails the whole import, so not even the first
            // caption is taken.
            File.WriteAllText(script, "Fine\r\n<END>\r\n<FOO>\r\n<END>\r\n");
            Assert.Equal("Error in message formatting. Text not saved.", editor.ImportScript(script));
            File.WriteAllText(script, string.Concat(Enumerable.Repeat("<END>\n", 3328)));
            Assert.Equal("Maximum dialogue space reached.", editor.ImportScript(script));
            // Neither failed import changed the list or the pointer count.
            Assert.Equal(items, TestRom.Items(editor));
            Assert.Equal("3324", TestRom.Find<Label>(editor, "LBL_RemPointers").Text);
            File.Delete(script);
        }
    }
}
