using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DialogueEditor.Tests
{
    // Builds ROM images in memory with the layout the editor reads.
    static class TestRom
    {
        // Text banks at 0x0D0000, 0x0E0000, 0x0F0000, pointer table at 0x0C0000, and free (0xFF)
        // banks from 0x300000 up.
        public static byte[] Make(params byte[][] captions)
        {
            byte[] rom = new byte[0x400000];
            for (int i = 0x300000; i < rom.Length; i++)
                rom[i] = 0xFF;
            new byte[] { 0x00, 0x00, 0xCC }.CopyTo(rom, 0x7FD8);
            new byte[] { 0xFF, 0xFF, 0xCD, 0xFF, 0xFF, 0xCE, 0xFF, 0xFF, 0xCF }.CopyTo(rom, 0xDF80);
            int offset = 0;
            for (int n = 1; n < 3327; n++)
            {
                rom[0x0C0000 + n * 2] = (byte)offset;
                rom[0x0C0000 + n * 2 + 1] = (byte)(offset >> 8);
                if (n <= captions.Length)
                {
                    captions[n - 1].CopyTo(rom, 0x0D0000 + offset);
                    offset += captions[n - 1].Length;
                }
            }
            return rom;
        }

        // "<A 0>!\r\n<DELAY 5>Hello", "" and "The end".
        public static byte[] Sample()
        {
            return Make(new byte[] { 0x02, 0x5E, 0x01, 0x11, 0x05, 0x27, 0xE5, 0xEA, 0x00 },
                new byte[] { 0x00 },
                new byte[] { 0x9D, 0x80, 0xA4, 0x3D, 0x00 });
        }

        // A shown window, as buttons only take clicks when they are visible.
        public static DialogueEditor Load(byte[] rom)
        {
            DialogueEditor editor = new DialogueEditor();
            editor.Show();
            editor.data = rom;
            editor.ReadFromData();
            return editor;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static string[] Items(DialogueEditor editor)
        {
            return Find<ListBox>(editor, "LB_Dialog").Items.Cast<string>().ToArray();
        }
    }
}
