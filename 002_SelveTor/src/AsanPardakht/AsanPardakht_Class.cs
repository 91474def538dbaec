/*
 * A plain data holder of nine settable properties (three int, two long, four string), with no
 * logic or validation of its own.
 */
namespace SelveTor.AsanPardakht
{
    public class AsanPardakht_Class
    {
        public int hoc { get; set; }
        public long am { get; set; }
        public int pi { get; set; }
        public string Is { get; set; }
        public int hi { get; set; }
        public long hti { get; set; }
        public string hrt { get; set; }
        public string hak { get; set; }
        public string hav { get; set; }
    }
}
