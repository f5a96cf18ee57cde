/*
 * Unit tests of the static helpers in Globs. They need no forms or device, so the class does not
 * derive from Banco.
 */
using System.IO;
using Xunit;

namespace VallaZo.Tests
{
    public class GlobsTests
    {
        [Fact]
        public void StriToc_limita_alla_lunghezza_e_riempie_di_zeri()
        {
            // Pads with '\0' up to the length and cuts longer text. " HB" shows that a leading
            // space is dropped before copying.
            Assert.Equal("HRC\0", new string(Globs.StriToc("HRC", 4)));
            Assert.Equal("Rock", new string(Globs.StriToc("Rockwell", 4)));
            Assert.Equal("HB\0\0", new string(Globs.StriToc(" HB", 4)));
        }

        [Fact]
        public void IsStringaIntero_intero_frazionario_non_numero()
        {
            Assert.True(Globs.IsStringaIntero("12"));
            // ToString uses the current culture, so the decimal separator is the one the parse in
            // IsStringaIntero meets.
            Assert.False(Globs.IsStringaIntero((3.5).ToString()));
            Assert.False(Globs.IsStringaIntero("abc"));
        }

        [Fact]
        public void ValPoints_uno_zero_chiude_la_tabella()
        {
            CalibPoint_t[] cal = new CalibPoint_t[Globs.g_NCALIB_POINTS];
            // cal[2] is zero, so the count stops at 2 even though cal[3] holds 40.
            cal[0].pix = 10; cal[1].pix = 20; cal[3].pix = 40;
            Assert.Equal(2, Globs.ValPoints_CalibPoint(cal));
            for (int i = 0; i < cal.Length; i++) cal[i].pix = i + 1;
            Assert.Equal(Globs.g_NCALIB_POINTS, Globs.ValPoints_CalibPoint(cal));

            ConvertPoint_t[] cv = new ConvertPoint_t[Globs.g_NCONVERT_POINTS];
            Assert.Equal(0, Globs.ValPoints_ConvertPoint(cv));
            for (int i = 0; i < cv.Length; i++) cv[i].mm_hb = i + 1;
            Assert.Equal(Globs.g_NCONVERT_POINTS, Globs.ValPoints_ConvertPoint(cv));
        }

        [Fact]
        public void ScriviRiga_accoda_e_LeggiRiga_legge_la_prima()
        {
            string f = Path.GetTempFileName();
            // The file is deleted so the first ScriviRiga creates it and the second appends a
            // line.
            File.Delete(f);
            Globs.ScriviRiga(f, "prima");
            Globs.ScriviRiga(f, "seconda");
            Assert.Equal(new[] { "prima", "seconda" }, File.ReadAllLines(f));
            Assert.Equal("prima", Globs.LeggiRiga(f));

            // An empty first line makes LeggiRiga return null, even with text on the next line.
            File.WriteAllText(f, "\nseconda\n");
            Assert.Null(Globs.LeggiRiga(f));
            File.Delete(f);
        }
    }
}
