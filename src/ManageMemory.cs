using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace DialogueEditor
{
    public partial class ManageMemory : Form
    {
        private DialogueEditor editor;
        private ComboBox[] banks;
        public ManageMemory(DialogueEditor parent)
        {
            InitializeComponent();
            editor = parent;
            banks = new ComboBox[] { CB_Bank1, CB_Bank2, CB_Bank3 };
            editor.CheckAvailableBanks();
            // Each text bank can stay where it is or move to any free bank.
            for (int i = 0; i < banks.Length; i++)
            {
                banks[i].Items.Add(editor.startbanks[i].ToString("X6"));
                foreach (int bank in editor.AvailableBanks)
                {
                    banks[i].Items.Add(bank.ToString("X6"));
                }
                banks[i].SelectedIndex = 0;
            }
            foreach (int bank in editor.AvailableBanks)
            {
                LB_Available.Items.Add(bank.ToString("X6"));
            }
        }

        private void BTN_Apply_Click(object sender, EventArgs e)
        {
            if (banks.Select(b => b.SelectedItem).Distinct().Count() < banks.Length)
            {
                MessageBox.Show("Each text bank needs a bank of its own.");
                return;
            }
            for (int i = 0; i < banks.Length; i++)
            {
                int newbank = int.Parse((string)banks[i].SelectedItem, NumberStyles.AllowHexSpecifier);
                if (newbank != editor.startbanks[i])
                {
                    editor.EraseData(editor.startbanks[i], editor.startbanks[i] + editor.maxoffsets[i]);
                    editor.startbanks[i] = newbank;
                    // Same limit rule as ReadFromData and CheckAvailableBanks.
                    editor.maxoffsets[i] = newbank == 0x0E0000 ? 0xF0FF : 0xffff;
                }
            }
            // Lays the captions out in the new banks, rewrites the bank records and refreshes the
            // main window, when the captions fit there.
            if (editor.WriteToData())
                editor.ReadFromData();
            else
                MessageBox.Show("Maximum dialogue space reached.");
            Close();
        }
    }
}
