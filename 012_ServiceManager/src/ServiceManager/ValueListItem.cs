namespace ServiceManager
{
    /// <summary>Value list item.</summary>
    public struct ValueListItem
    {
        /// <summary>Display text.</summary>
        public string Display;
        /// <summary>Hidden Value 1.</summary>
        public object Hidden1;
        /// <summary>Hidden Value 2.</summary>
        public object Hidden2;
        /// <summary>Hidden Value 3.</summary>
        public object Hidden3;
        /// <summary>Hidden Value 4.</summary>
        public object Hidden4;
    }
}
