namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>How a query entry compares a field with its value.</summary>
    public enum HySQueryCompareMode
    {
        /// <summary>the field equals the value</summary>
        EQUALS,
        /// <summary>the field does not equal the value</summary>
        NOT,
        /// <summary>the field equals one of the values (the value is an array)</summary>
        IN,
        /// <summary>the field's text contains the value's text</summary>
        PARTMATCH,
    }
}
