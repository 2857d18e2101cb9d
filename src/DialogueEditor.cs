/*
 * Loads a ROM image into memory, decodes its dialogue captions through a table of 16-bit pointers
 * into up to three text banks, lets them be edited, added, exported and imported as a script, and
 * writes them back. ReadFromData fills DialogueLines and the bank tables (startbanks, maxoffsets,
 * pivotindices), and WriteToData depends on those tables. Saving only changes the file after
 * WriteToData has rebuilt data. DialogueItem holds one caption and converts between its bytes and
 * its text through DTEConverter. rembytes and remcaptions track free space as captions change and
 * are shown in the two labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace DialogueEditor
{
    public partial class DialogueEditor : Form
    {
        /// <summary>
        /// Whole ROM file image; every offset below indexes it directly, and all edits stay here
        /// until a save writes it out.
        /// </summary>
        public byte[] data;
        /// <summary>
        /// For each bank, the caption index at which reading moves on to the next bank; 0xFFFF when
        /// that switch never happens.
        /// </summary>
        private int[] pivotindices;
        /// <summary>
        /// File offsets of the three text banks, each a multiple of 0x10000 such as 0x0E0000;
        /// caption pointers are 16-bit offsets added to these.
        /// </summary>
        public int[] startbanks;
        /// <summary>
        /// Highest usable offset in each bank: 0xF0FF for the bank at 0x0E0000, 0xFFFF otherwise.
        /// </summary>
        public int[] maxoffsets;
        private List<DialogueItem> DialogueLines;
        /// <summary>
        /// One past the last pointer slot WriteToData fills; recomputed there from the banks in
        /// use.
        /// </summary>
        private int maxindex;
        public List<int> AvailableBanks;
        private int rembytes;
        private int remcaptions;
        public string filepath;
        public DialogueEditor()
        {
            InitializeComponent();
            DialogueLines = new List<DialogueItem>();
            pivotindices = new int[3];
            startbanks = new int[3];
            maxoffsets = new int[3];
            maxindex = 3327;
            // KeyPreview lets the form see Ctrl+S before the focused control, such as the
            // RichTextBox, handles it.
            KeyPreview = true;
            this.KeyDown += new KeyEventHandler(HotKeyEvent);
            AvailableBanks = new List<int>();
            rembytes = 0; // to be set at load
            remcaptions = 0; // to be set at load
        }

        private void HotKeyEvent(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                BTN_Apply_Click(this, null);
                // Keeps the keystroke from also reaching the focused control.
                e.SuppressKeyPress = true;
            }
        }

        private void saveROMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing until a ROM has been loaded, as only loading sets filepath.
            if (filepath != null)
            {
                if (WriteToData())
                    File.WriteAllBytes(filepath, data);
                else
                    MessageBox.Show("Maximum dialogue space reached. ROM not saved.");
            }
        }

        private void loadROMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.ShowDialog();
            // FileName stays empty when the dialog is cancelled.
            if (ofd.FileName != "")
            {
                data = File.ReadAllBytes(ofd.FileName);
                filepath = ofd.FileName;
                ReadFromData();
            }

        }

        public void ReadFromData()
        {
            DialogueLines.Clear();

            // Stage 1: Extract the Data from the ROM into a List
            int l1point = int.Parse(data[0x7FDA].ToString("X2") + data[0x7FD9].ToString("X2") + data[0x7FD8].ToString("X2"), NumberStyles.AllowHexSpecifier) - 0xC00000;
            // l1point, read above, is the 24-bit little-endian value at 0x7FD8-0x7FDA less
            // 0xC00000, the pointer table's file offset; bytes 00 00 C5 give 0x050000. Each bank
            // record at 0x00DF80 is 3 bytes: a little-endian pivot index, then a bank byte.
            for (int i = 0; i < pivotindices.Length; i++)
            {
                int addr = 0x00DF80 + (i * 3);
                pivotindices[i] = int.Parse(data[addr+1].ToString("X2") + data[addr].ToString("X2"), NumberStyles.AllowHexSpecifier);
                // The bank byte less 0xC0 becomes the bank's file offset: 0xCE gives "0E" +
                // "0000", so 0x0E0000.
                startbanks[i] = int.Parse((data[addr+2]-0xC0).ToString("X2") + "0000", NumberStyles.AllowHexSpecifier);
                maxoffsets[i] = startbanks[i] == 0x0E0000 ? 0xF0FF : 0xffff;
            }
            int spacenum = 0;
            int capindex = 1;
            int prevaddr = 0xFFFF;
            bool fail = false;
            // Free space starts as the sum of the three bank limits, and each byte read below is
            // taken from it.
            rembytes = maxoffsets[0] + maxoffsets[1] + maxoffsets[2];
            // 3327 captions are allowed when any bank is at 0x0D0000, otherwise 768 more.
            remcaptions = startbanks[0] == 0x0D0000 || startbanks[1] == 0x0D0000 || startbanks[2] == 0x0D0000 ? 3327 : 3327 + 768;
            
            // The loop ends only when a pointer equals the one before it; WriteToData points every
            // unused slot at the same trailing 0, so the first two unused slots repeat.
            while (!fail)
            {
                // Caption slots start at index 1, two bytes each.
                int addr = l1point + capindex * 2;  // go to the caption pointer address
                int pointer = int.Parse(data[addr + 1].ToString("X2") + data[addr].ToString("X2"), NumberStyles.AllowHexSpecifier); // get the 16bit pointer to text location
                if (pointer == prevaddr)
                {
                    
                    fail = true;
                    // The caption added for the previous slot shares this pointer, so it is
                    // dropped and its caption count restored; its one byte stays taken from
                    // rembytes, matching the 0 WriteToData writes after the last caption.
                    DialogueLines.RemoveAt(DialogueLines.Count - 1);
                    remcaptions++;
                    LBL_RemBytes.Text = rembytes.ToString();
                    LBL_RemPointers.Text = remcaptions.ToString();

                    break;
                }
                else
                {
                    prevaddr = pointer;
                }
                int j = 0;
                // The first byte is read on its own, so a caption starting with 0 is one byte long
                // and never decoded, leaving its text empty.
                DialogueItem temp = new DialogueItem(data[startbanks[spacenum] + pointer + j]);
                remcaptions--;

                j++;
                rembytes--;

                // Otherwise bytes are copied up to the next 0, which is added last so AddByte
                // decodes the whole caption; 41 42 00 takes 3 from rembytes.
                if (data[startbanks[spacenum] + pointer + j - 1] != 0)
                {
                    while (data[startbanks[spacenum] + pointer + j] != 0)
                    {
                        temp.AddByte(data[startbanks[spacenum] + pointer + j]);
                        j++;
                        rembytes--;
                    }                               // stops on 00, no matter where it is
                    temp.AddByte(0);
                    rembytes--;
                }

                DialogueLines.Add(temp); // Add to the dialogue line
                capindex++; // go to the next caption
                // A pivot index is the first caption stored in the next bank, so from here
                // pointers are offsets into that bank.
                if (capindex >= pivotindices[spacenum])
                {
                    spacenum++;
                }

            }

            FillList();
        }

        private void FillList()
        {
            LB_Dialog.BeginUpdate();
            LB_Dialog.Items.Clear();
            for (int i = 0; i < DialogueLines.Count; i++)
            {
                // Shows the list position in decimal and its pointer slot, one higher, in hex; i =
                // 10 gives "0010. ($000B). ".
                string textaddr = i.ToString("0000") + ". " + "($" + (i + 1).ToString("X4") + "). ";
                LB_Dialog.Items.Add(textaddr + DialogueLines[i].StrippedText);
            }
            LB_Dialog.EndUpdate();
        }
        
        /// <summary>
        /// Lists every 0x10000-aligned offset whose bank is blank: its first byte and the next
        /// maxval bytes are all 0xFF, with the smaller 0xF0FF limit at 0x0E0000.
        /// </summary>
        public void CheckAvailableBanks()
        {
            int i = 0;
            int j = 0;
            AvailableBanks.Clear();
            while (i < data.Length)
            {
                j = i;
                if (data[i] == 0xFF)
                {
                    bool good = true;
                    int maxval = i == 0x0E0000 ? 0xF0FF : 0xFFFF;
                    while (j < i + maxval)
                    {
                        j++;
                        if (data[j] != 0xFF)
                        {
                            good = false;
                            break;
                        }
                    }
                    if (good)
                    {
                        AvailableBanks.Add(i);
                    }
                }
                // Only bank starts are tested; a bank whose first byte isn't 0xFF is skipped at
                // once.
                i += 0x10000;
            }
        }

        private void LB_Dialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, such as after the list is cleared.
            if (LB_Dialog.SelectedIndex >= 0)
                RTB_Text.Text = DialogueLines[LB_Dialog.SelectedIndex].Text;
        }

        private void saveROMAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.ShowDialog();
            if (sfd.FileName != "")
            {
                if (WriteToData())
                    File.WriteAllBytes(sfd.FileName, data);
                else
                    MessageBox.Show("Maximum dialogue space reached. ROM not saved.");
            }
        }

        // Returns false, and writes nothing, when the captions don't fit in the three banks.
        public bool WriteToData()
        {
            // The captions are laid out once as below before anything is written, as one that
            // would reach the last bank's limit has no bank left to move to.
            int fitbank = 0;
            int fitoffset = 0;
            foreach (DialogueItem d in DialogueLines)
            {
                // Uses the same test as the write loop below, so both place each caption in the
                // same bank.
                if (fitoffset + d.Bytes.Length >= maxoffsets[fitbank])
                {
                    fitoffset = 0;
                    if (++fitbank == maxoffsets.Length)
                        return false;
                }
                fitoffset += d.Bytes.Length;
            }

            for (int i = 0; i < startbanks.Length; i++)
            {
                int addr = 0x00DF80 + (i * 3);
                // Writes back only the bank byte of each record: 0x0E0000 + 0xC00000 is "CE0000",
                // whose first two digits give 0xCE. Pivot bytes are written at the end.
                data[addr + 2] = byte.Parse((startbanks[i] + 0xC00000).ToString("X6").Substring(0, 2), NumberStyles.AllowHexSpecifier);
            }
            int l1point = int.Parse(data[0x7FDA].ToString("X2") + data[0x7FD9].ToString("X2") + data[0x7FD8].ToString("X2"), NumberStyles.AllowHexSpecifier) - 0xC00000;

            int spacenum = 0;
            int capindex = 1;
            int boundaryoffset = 0;
            int addr2 = 0;
            
            // A bank that is never left keeps 0xFFFF, so ReadFromData does not switch past it.
            pivotindices[0] = 0xFFFF;
            pivotindices[1] = 0xFFFF;
            pivotindices[2] = 0xFFFF;
            foreach(DialogueItem d in DialogueLines)
            {
                addr2 = l1point + (capindex * 2);

                // A caption that would reach the bank limit starts the next bank at offset 0; its
                // index becomes the pivot, and the rest of the old bank, limit included, is filled
                // with 0xFF.
                if(boundaryoffset + d.Bytes.Length >= maxoffsets[spacenum])
                {
                    pivotindices[spacenum] = capindex;
                    for(int i = boundaryoffset; i <= maxoffsets[spacenum]; i++)
                    {
                        data[startbanks[spacenum] + i] = 0xFF;
                    }
                    boundaryoffset = 0;
                    spacenum++;
                }

                // Splits the offset into high and low bytes through its 4-digit hex text: 0x1234
                // gives 0x12 and 0x34, stored low byte first.
                byte[] offsetbytes = new byte[] { byte.Parse(boundaryoffset.ToString("X4").Substring(0, 2), NumberStyles.AllowHexSpecifier), byte.Parse(boundaryoffset.ToString("X4").Substring(2), NumberStyles.AllowHexSpecifier)};
                data[addr2] = offsetbytes[1];
                data[addr2 + 1] = offsetbytes[0];
                foreach (byte b in d.Bytes)
                {
                    data[startbanks[spacenum] + boundaryoffset] = b;
                    boundaryoffset++;
                }
                capindex++;
            }
            // Terminator after the last caption; every unused pointer below points at it.
            data[startbanks[spacenum] + boundaryoffset] = 0;

            // Same caption limit ReadFromData uses: 3327 when a bank is at 0x0D0000, otherwise
            // 4095.
            maxindex = startbanks[0] != 0x0D0000 && startbanks[1] != 0x0D0000 && startbanks[2] != 0x0D0000 ? 3327 + 768 : 3327;
            // Fills slots capindex up to maxindex - 1 with the final offset, which is what stops
            // ReadFromData's loop on the next load.
            while (capindex < maxindex)
            {
                addr2 = l1point + (capindex * 2);
                byte[] offsetbytes = new byte[] { byte.Parse(boundaryoffset.ToString("X4").Substring(0, 2), NumberStyles.AllowHexSpecifier), byte.Parse(boundaryoffset.ToString("X4").Substring(2), NumberStyles.AllowHexSpecifier) };
                data[addr2] = offsetbytes[1];
                data[addr2 + 1] = offsetbytes[0];
                capindex++;
            }

            // Fix the Pivot Index to reflect the boundary crossover
            for (int i = 0; i < pivotindices.Length; i++)
            {
                int addr = 0x00DF80 + (i * 3);
                // Same little-endian split as the caption pointers.
                byte[] pivotarr = new byte[]{byte.Parse(pivotindices[i].ToString("X4").Substring(0, 2), NumberStyles.AllowHexSpecifier),byte.Parse(pivotindices[i].ToString("X4").Substring(2), NumberStyles.AllowHexSpecifier)};
                data[addr] = pivotarr[1];
                data[addr + 1] = pivotarr[0];
            }
            return true;
        }

        /// <summary>
        /// Fills the range with 0xFF, both ends included.
        /// </summary>
        public void EraseData(int startaddr, int endaddr)
        {
            for(int i = startaddr; i <= endaddr; i++)
            {
                data[i] = 0xFF;
            }
        }

        private void BTN_Apply_Click(object sender, EventArgs e)
        {
            if (LB_Dialog.SelectedIndex < 0)
                return;
            // BytesFromString's result is taken as a formatting error when it is the single byte
            // 0xFF, the same test ImportScript makes.
            byte[] testbytes = DTEConverter.BytesFromString(RTB_Text.Text);
            
            if(testbytes.Length == 1 && testbytes[0] == 0xFF)
            {
                MessageBox.Show("Error in message formatting. Text not saved.");
            }
            else
            {
                int beforebyte = DialogueLines[LB_Dialog.SelectedIndex].Bytes.Length;
                // Setting Text encodes the text and decodes it again, so the stored text may
                // differ from what was typed.
                DialogueLines[LB_Dialog.SelectedIndex].Text = RTB_Text.Text;
                string selecteditem = LB_Dialog.SelectedIndex.ToString("0000") + ". " + "($" + (LB_Dialog.SelectedIndex + 1).ToString("X4") + "). " + DialogueLines[LB_Dialog.SelectedIndex].StrippedText;
                LB_Dialog.Items[LB_Dialog.SelectedIndex] = selecteditem;
                // Free space changes by the growth in encoded size: a caption going from 10 to 14
                // bytes takes 4 from rembytes. The caption count is unchanged.
                rembytes -= (DialogueLines[LB_Dialog.SelectedIndex].Bytes.Length - beforebyte);
                LBL_RemBytes.Text = rembytes.ToString();
            }
        }

        private void manageMemoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ManageMemory gets this form, so it can reach the public fields and methods here.
            ManageMemory m = new ManageMemory(this);
            m.ShowDialog();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTN_Export_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.ShowDialog();
            if (sfd.FileName != "")
            {
                ExportScript(sfd.FileName);
            }
        }

        public void ExportScript(string path)
        {
            // A line holding only <END> follows each caption, so its own line breaks stay inside it.
            File.WriteAllText(path, string.Concat(DialogueLines.Select(d => d.Text + "\r\n<END>\r\n")));
        }

        private void BTN_Import_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.ShowDialog();
            if (ofd.FileName != "")
            {
                string error = ImportScript(ofd.FileName);
                if (error != null)
                    MessageBox.Show(error);
            }
        }

        // Replaces the captions with those of an exported script; returns the message to show
        // when the script can't be taken, and then changes nothing.
        public string ImportScript(string path)
        {
            List<DialogueItem> newlines = new List<DialogueItem>();
            List<string> piece = new List<string>();
            int bytecount = 0;
            // Lines are gathered until a line that is exactly <END>; lines after the last <END>
            // are dropped.
            foreach (string line in File.ReadAllText(path).Replace("\r\n", "\n").Split('\n'))
            {
                if (line != "<END>")
                {
                    piece.Add(line);
                    continue;
                }
                // Lines are rejoined with CRLF, the break ExportScript writes.
                string text = string.Join("\r\n", piece);
                piece.Clear();
                byte[] testbytes = DTEConverter.BytesFromString(text);
                if (testbytes.Length == 1 && testbytes[0] == 0xFF)
                    return "Error in message formatting. Text not saved.";
                // Text is set after construction, so the item's bytes come from the script text,
                // not the 0 given here.
                DialogueItem temp = new DialogueItem(0x00);
                temp.Text = text;
                newlines.Add(temp);
                bytecount += testbytes.Length;
            }
            // The same totals ReadFromData starts from; it also counts the 0 written after the
            // last caption.
            int newrembytes = maxoffsets[0] + maxoffsets[1] + maxoffsets[2] - bytecount - 1;
            int newremcaptions = (Array.IndexOf(startbanks, 0x0D0000) >= 0 ? 3327 : 3327 + 768) - newlines.Count;
            // Nothing changes unless both limits pass: bank limits 0xFFFF, 0xFFFF and 0xF0FF with
            // 1000 bytes of captions leave 192765 - 1000 - 1 = 191764 bytes.
            if (newrembytes < 0 || newremcaptions < 0)
                return "Maximum dialogue space reached.";
            DialogueLines = newlines;
            rembytes = newrembytes;
            remcaptions = newremcaptions;
            LBL_RemBytes.Text = rembytes.ToString();
            LBL_RemPointers.Text = remcaptions.ToString();
            FillList();
            return null;
        }

        private void BTN_Add_Click(object sender, EventArgs e)
        {
            // A new caption costs one slot and one byte, its 0 terminator.
            if (remcaptions > 0 && rembytes > 0)
            {
                DialogueItem temp = new DialogueItem(0x00);
                DialogueLines.Add(temp);
                string selecteditem = (DialogueLines.Count - 1).ToString("0000") + ". " + "($" + DialogueLines.Count.ToString("X4") + "). " + DialogueLines[DialogueLines.Count - 1].StrippedText;
                LB_Dialog.Items.Add(selecteditem);
                // Selecting it fires SelectedIndexChanged, which loads its empty text into the
                // editor.
                LB_Dialog.SelectedIndex = LB_Dialog.Items.Count - 1;
                remcaptions--;
                rembytes--;
                LBL_RemBytes.Text = rembytes.ToString();
                LBL_RemPointers.Text = remcaptions.ToString();
            }
            else
            {
                MessageBox.Show("Maximum dialogue space reached.");
            }
        }
    }

    /// <summary>
    /// One caption: bytelist collects raw bytes as comma-separated hex such as "41,42,00", text is
    /// the decoded text, and strippedtext is the same without tags, except &lt;A..&gt; tags, which
    /// become names.
    /// </summary>
    class DialogueItem
    {
        private string bytelist;
        private string text;
        private string strippedtext;
        public DialogueItem(byte firstbyte)
        {
            bytelist = firstbyte.ToString("X2");
            text = "";
            strippedtext = "";
        }
        public string Text
        {
            get { return text; }
            // StripText then overwrites text with the decoding of its own encoding.
            set { text = value; StripText(Bytes); }
        }
        public byte[] Bytes
        {
            // Encoded afresh from text on every read.
            get { return DTEConverter.BytesFromString(text); }
        }
        public string StrippedText
        {
            get { return strippedtext.Replace("\r\n",""); }
        }
        private void StripText(byte[] bytearray)
        {
            int i = 0;
            text = "";
            strippedtext = "";
            while (i < bytearray.Length)
            {
                // DTEConverter.IndexAdvance is read right after each call, as it gives how many
                // bytes this piece used.
                string newtext = DTEConverter.StringFromByte(bytearray, i);
                text += newtext;
                if (newtext.Contains("<"))
                {
                    // "<A3>" becomes Names[3]; any other piece holding "<" is left out of
                    // strippedtext.
                    if (newtext.StartsWith("<A"))
                    {
                        newtext = newtext.Replace("<A", "").Replace(">", "");
                        newtext = DTEConverter.Names[int.Parse(newtext)];
                        strippedtext += newtext;
                    }
                }
                else
                {
                    strippedtext += newtext;
                }
                i += DTEConverter.IndexAdvance;
            }

        }
        public void AddByte(byte newbyte)
        {
            bytelist = bytelist + "," + newbyte.ToString("X2");
            // Decoding waits for the 0 terminator; until then text stays empty.
            if(newbyte == 0)
            {
                string[] testlist = bytelist.Split(',');
                byte[] newbytearray = Array.ConvertAll<string, byte>(testlist, item => byte.Parse(item, NumberStyles.AllowHexSpecifier));
                StripText(newbytearray);
            }
        }
    }
}
