namespace testingTyping
{
    /// <summary>
    /// The scores of one passage, kept as the text of the labels they were read from.
    /// </summary>
    public class resultObj
    {
        public string accPer;
        public string errorVal;
        public string grossSpeed;
        public string grossVal;
        public string merged_WordCnt;
        public string missing_WordCnt;
        public string netChar;
        public string split_WordCnt;
        public string Ext_Err_WordCnt;
    }
}
