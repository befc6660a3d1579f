namespace testingTyping
{
    /// <summary>
    /// One typed word beside the reference word at the same position, with the marks determinParams
    /// gives it.
    /// </summary>
    public class textObj
    {
        public string isErr;
        public string isMerge;
        public string isSplit;
        public string isMissing;
        public string _referenceTxt;
        public string _typedTxt;
    }
}
