namespace EntiretyObjects
{
    /// <summary>
    /// The tables of the schema DataSet and the sub-table slots of each record, in this order: Data
    /// picks its header table by position (INVOICE 0, STFICHE 1, CLFICHE 5, KSLINES 7, ORFICHE 8,
    /// CSROLL 10, DEMANDFICHE 16) and finds item lines at STLINE 2 and ORFLINE 9.
    /// </summary>
    public enum enumTables
    {
        INVOICE,
        STFICHE,
        STLINE,
        PAYTRANS,
        CLFLINE,
        CLFICHE,
        EARCHIVEDET,
        KSLINES,
        ORFICHE,
        ORFLINE,
        CSROLL,
        CLCARD,
        ITEMS,
        ITMUNITA,
        UNITBARCODE,
        PRCLIST,
        DEMANDFICHE,
        DEMANDLINE,
        PRCLSTDIV,
        DEFNFLDSCARDV,
        QPRODUCT,
        QPRODLINE,
        BNFICHE,
        BNFLINE,
        SLTRANS,
        STCOMPLN,
        CHARCODE,
        CHARVAL,
        CHARASGN
    }
}
