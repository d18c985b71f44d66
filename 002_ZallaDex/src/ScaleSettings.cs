namespace ZallaDex
{
    /// <summary>
    /// A scale that a group job sends to: its id and address.
    /// </summary>
    public class ScaleSettings
    {
        public string ScaleID { get; set; }
        public string ScaleIP { get; set; }
    }
}
