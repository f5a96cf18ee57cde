/*
 * Two plain pairs of float fields, laid out sequentially by default.
 */
namespace VallaZo
{
    public struct CalibPoint_t
    {
        public float pix;
        public float mm;
    }

    public struct ConvertPoint_t
    {
        public float mm_hb;
        public float outVal;
    }

}
