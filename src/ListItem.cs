namespace ImportToolkit
{
    /// <summary>
    /// Combo box item with a display text and a value; the combo shows and sorts by the text.
    /// </summary>
    public class ListItem
    {
        public ListItem(string text, string value)
        {
            Text = text;
            Value = value;
        }


        public string Text { get; set; }

        public string Value { get; set; }


        public override string ToString()
        {
            return Text;
        }
    }
}
