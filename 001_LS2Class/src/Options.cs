namespace LS2.Class
{
    /// <summary>
    /// The mode a data form is in; Pub.IsControlsEanbled enables its controls by it.
    /// </summary>
    public enum ControlOption
    {
        coBrowse = 0,
        coAppend = 1,
        coEdit = 2,
        coSave = 3,
        coCancel = 4,
    }

    /// <summary>
    /// Direction of QuanotraEncoding.ConvertData.
    /// </summary>
    public enum ConvertType
    {
        CTBUFFERTODATA = 0,
        ctDATATOBUFFER = 1,
    }

    /// <summary>
    /// The scale's byte formats.
    /// </summary>
    public enum DataType
    {
        dtASC = 0,
        dtBCD = 1,
        dtBCDE = 2,
        dtBIN = 3,
        dtDATE = 4,
        dtDATETIME = 5,
        dtTIME = 6,
    }
}
