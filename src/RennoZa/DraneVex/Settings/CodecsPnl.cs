/*
 * Lets a user choose which codecs are active and in what order. Each codec is an IntStrData entry
 * whose ID serves as a priority weight, and an ID of zero means disabled. Every button changes one
 * ID in the shared list. updateListView then re-sorts the list, renumbers the active IDs and
 * refills both list boxes, and selectBackCodecInList reselects the codec that was changed. The
 * selection handlers record indexes that updatePanel uses to enable the buttons. CodecsList must
 * be set before any button is used.
 */
using System.Windows.Forms;
using RennoZa.App;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System;

namespace RennoZa.DraneVex.Settings
{
    public partial class CodecsPnl : XtraUserControl
    {
        /// <summary>
        /// Holds the list assigned through CodecsList. It is sorted and renumbered in place, so the
        /// caller's list carries every edit.
        /// </summary>
        protected List<IntStrData> codecsList;

        /// <summary>
        /// Each index is -1 when nothing is selected in that list box, and updatePanel reads both.
        /// </summary>
        int selectedActiveIndex;
        int selectedDisabledIndex;

        public CodecsPnl()
        {
            InitializeComponent();
            InitializeMembers();   
        }

        public void InitializeMembers()
        {
            selectedActiveIndex = -1;
            selectedDisabledIndex = -1;
        }

        /// <summary>
        /// Write-only property. Assigning it immediately sorts, renumbers and refills both boxes.
        /// </summary>
        public List<IntStrData> CodecsList
        {
            set
            {
                codecsList = value;
                updateListView();
            }
        }

        public void updateListView()
        {
            // Both loops below walk from the end of the list, so the last entry after sorting gets
            // weight 127 and appears first in lstActive.
            codecsList.Sort(IntStrProcessor.ComparatorMethod);

            // Active IDs become 127, 125, 123 and so on, two apart. The +3 and -3 steps in btnUp
            // and btnDown therefore pass exactly one neighbour: 123 becomes 126, which is above
            // 125.
            int weight = 127;

            for (int i = codecsList.Count - 1; i >= 0; i--)
            {
                if (codecsList[i].ID > 0)
                {
                    codecsList[i].ID = weight;
                    weight -= 2;
                }
            }

            lstActive.Items.Clear();
            lstDisabled.Items.Clear();
            
            for (int i = codecsList.Count - 1; i >= 0; i--)
            {
                if (codecsList[i].ID == 0)
                {
                    lstDisabled.Items.Add(codecsList[i].Name);
                }
                else
                {
                    lstActive.Items.Add(codecsList[i].Name);
                }
            }

            // Selection is cleared after the refill, and the button handlers restore it through
            // selectBackCodecInList.
            lstActive.SelectedIndex = -1;
            lstDisabled.SelectedIndex = -1;
        }

       
        private void updatePanel()
        {
            // Up is disabled on the top row and Down on the bottom row, so a move never goes past
            // either end.
            btnRemove.Enabled = selectedActiveIndex >= 0;
            btnAdd.Enabled = selectedDisabledIndex >= 0;

            if (selectedActiveIndex >= 0)
            {
                btnUp.Enabled = (selectedActiveIndex > 0);
                btnDown.Enabled = (selectedActiveIndex < lstActive.Items.Count - 1);
            }
            else
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
        }

        /// <summary>
        /// Clearing the other list's selection keeps only one list selected at a time.
        /// </summary>
        private void lstDisabled_Click(object sender, System.EventArgs e)
        {
            lstActive.SelectedIndex = -1;
        }

        private void lstActive_Click(object sender, System.EventArgs e)
        {
            lstDisabled.SelectedIndex = -1;
        }

        private void lstActive_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.selectedActiveIndex = lstActive.SelectedIndex;
            lblActive.Text = selectedActiveIndex.ToString();
            updatePanel();
        }


        private void lstDisabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.selectedDisabledIndex = lstDisabled.SelectedIndex;
            lblDisabled.Text = selectedDisabledIndex.ToString();
            updatePanel();
        }

        /// <summary>
        /// Returns the first entry with a matching name, or -1 when the name is absent.
        /// </summary>
        private int getCodecIndexByName(string codecName)
        {
            for (int i = 0; i < this.codecsList.Count; i++)
            {
                if (this.codecsList[i].Name == codecName)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Searches lstDisabled first and then lstActive, because the codec may have moved from one
        /// list to the other.
        /// </summary>
        private void selectBackCodecInList(string codecName)
        {
            for (int i = 0; i < lstDisabled.Items.Count; i++)
            {
                if (lstDisabled.Items[i].ToString() == codecName)
                {
                    lstDisabled.SelectedIndex = i;
                    return;
                }
            }

            for (int i = 0; i < lstActive.Items.Count; i++)
            {
                if (lstActive.Items[i].ToString() == codecName)
                {
                    lstActive.SelectedIndex = i;
                    return;
                }
            }
        }

        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            string removeCodecName = lstActive.Items[selectedActiveIndex].ToString();
            // btnRemove is enabled only while selectedActiveIndex is 0 or more, so the index is
            // valid here.
            this.codecsList[getCodecIndexByName(lstActive.Items[selectedActiveIndex].ToString())].ID = 0;
            
            updateListView();
            selectBackCodecInList(removeCodecName);
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            string addCodecName = lstDisabled.Items[selectedDisabledIndex].ToString();
            // 128 is one above the top weight 127, so the added codec moves to the top of the
            // active list before renumbering.
            this.codecsList[this.getCodecIndexByName(lstDisabled.Items[selectedDisabledIndex].ToString())].ID = 128;
            
            updateListView();
            selectBackCodecInList(addCodecName);
        }
        
        private void btnDown_Click(object sender, System.EventArgs e)
        {
            string moveCodecName = lstActive.Items[selectedActiveIndex].ToString();
            this.codecsList[getCodecIndexByName(lstActive.Items[selectedActiveIndex].ToString())].ID -= 3;
            
            updateListView();
            selectBackCodecInList(moveCodecName);
        }

        private void btnUp_Click(object sender, System.EventArgs e)
        {
            string moveCodecName = lstActive.Items[selectedActiveIndex].ToString();
            this.codecsList[getCodecIndexByName(lstActive.Items[selectedActiveIndex].ToString())].ID += 3;
                
            updateListView();
            selectBackCodecInList(moveCodecName);
        }
    }
}
