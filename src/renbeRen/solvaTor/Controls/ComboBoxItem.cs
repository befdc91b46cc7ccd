/*
 * Pairs shown text with a stored value; ToString returns only the text, so list controls display
 * it.
 */
namespace renbeRen.solvaTor.Controls
{
    public class ComboBoxItem
    {
        public ComboBoxItem(string text, string value)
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
