namespace Telnevo.Utilerias
{
    /// <summary>
    /// Elemento de un ComboBox: el texto que se ve y el valor que guarda.
    /// </summary>
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
