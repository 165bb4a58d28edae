/*
 * Carries a Display object plus extra values for a list entry; each constructor fills a different
 * subset and leaves the other get-only properties null.
 */
namespace ServiceManager
{
    public class ListBoxItem
    {
        /// <summary>
        /// Only this constructor sets Value, so items built by the others have a null Value.
        /// </summary>
        public ListBoxItem(object Display, object Value)
        {
            this.Display = Display;
            this.Value = Value;
        }
        public ListBoxItem(object Display, object Hidden1, object Hidden2)
        {
            this.Display = Display;
            this.Hidden1 = Hidden1;
            this.Hidden2 = Hidden2;
        }
        public ListBoxItem(object Display, object Hidden1, object Hidden2, object Hidden3)
        {
            this.Display = Display;
            this.Hidden1 = Hidden1;
            this.Hidden2 = Hidden2;
            this.Hidden3 = Hidden3;
        }
        /// <summary>
        /// This constructor sets Display2 and Display3 but leaves Hidden3 null.
        /// </summary>
        public ListBoxItem(object Display, object Display2, object Display3, object Hidden1, object Hidden2)
        {
            this.Display = Display;
            this.Display2 = Display2;
            this.Display3 = Display3;
            this.Hidden1 = Hidden1;
            this.Hidden2 = Hidden2;
        }
        /// <summary>
        /// Get-only auto properties, so none of these references can be reassigned after
        /// construction.
        /// </summary>
        public object Display { get; }
        public object Value { get; }
        public object Hidden1 { get; }
        public object Hidden2 { get; }
        public object Hidden3 { get; }
        public object Display2 { get; }
        public object Display3 { get; }
    }
}
