/*
 * Static helpers that fill ComboBox controls with ListItem text/value pairs and select an item by
 * its value.
 */
using System;
using System.Windows.Forms;

namespace ImportToolkit
{
    public class ToolkitFormHelper
    {
        #region "Methods"

        /// <summary>
        /// Adds one ListItem per row of values, with column 0 as the text and column 1 as the
        /// value, then selects index 0. Values therefore needs at least one row unless the combo
        /// already holds items.
        /// </summary>
        public static void FillCombo(ComboBox combo, String[,] values, bool clearCombo)
        {
            if (clearCombo) combo.Items.Clear();

            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                ListItem li = new ListItem(values[i, 0], values[i, 1]);

                combo.Items.Add(li);
            }

            combo.SelectedIndex = 0;
        }


        /// <summary>
        /// Select in combo one value - if one doesnt exist, nothing will select
        /// </summary>
        /// <param name="combo">Combobox</param>
        /// <param name="value">Value to select</param>
        public static bool SelectValue(ComboBox combo, string value)
        {
            // Each item is cast to ListItem, so the combo must hold only ListItems. The first item
            // whose value matches exactly, case-sensitively, is selected; with no match the
            // selection stays as it was.
            foreach (ListItem item in combo.Items)
            {
                if (item.Value == value)
                {
                    combo.SelectedItem = item;
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
