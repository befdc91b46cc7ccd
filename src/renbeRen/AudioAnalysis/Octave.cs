/*
 * Defines fractional-octave band sets and picks one to match a chosen spectrum scale. Each
 * subclass overrides three OctaveEntity hooks to set its bands-per-octave count N and its display
 * name. The third-octave set also fills in the nominal centre frequency of each band.
 * OctaveFactory maps a SpectrumScale to a new entity, and Octave keeps the current scale and
 * rebuilds its entity only when the scale changes.
 */
namespace renbeRen.AudioAnalysis
{
    public class Octave3 : OctaveEntity
    {
        protected override void InitN()
        {
            N = 3;
        }
        /// <summary>
        /// Fills 32 nominal centres, indices 0 to 31, from 16 Hz upward; the bands array comes from
        /// OctaveEntity and needs at least 32 entries, or these writes throw
        /// IndexOutOfRangeException.
        /// </summary>
        protected override void InitNominal()
        {
            bands[0].nominal = 16.0f;
            bands[1].nominal = 20.0f;
            bands[2].nominal = 25.0f;
            bands[3].nominal = 31.5f;
            bands[4].nominal = 40.0f;
            bands[5].nominal = 50.0f;
            bands[6].nominal = 63.0f;
            bands[7].nominal = 80.0f;
            bands[8].nominal = 100.0f;
            bands[9].nominal = 125.0f;
            bands[10].nominal = 160.0f;
            bands[11].nominal = 200.0f;
            bands[12].nominal = 250.0f;
            bands[13].nominal = 315.0f;
            bands[14].nominal = 400.0f;
            bands[15].nominal = 500.0f;
            bands[16].nominal = 630.0f;
            bands[17].nominal = 800.0f;
            // Index 18 takes the base class's Freq1K and index 31 its FreqUpperLimit, so those two
            // centres follow the base values rather than a literal here.
            bands[18].nominal = Freq1K;
            bands[19].nominal = 1250.0f;
            bands[20].nominal = 1600.0f;
            bands[21].nominal = 2000.0f;
            bands[22].nominal = 2500.0f;
            bands[23].nominal = 3150.0f;
            bands[24].nominal = 4000.0f;
            bands[25].nominal = 5000.0f;
            bands[26].nominal = 6300.0f;
            bands[27].nominal = 8000.0f;
            bands[28].nominal = 10000.0f;
            bands[29].nominal = 12500.0f;
            bands[30].nominal = 16000.0f;
            bands[31].nominal = FreqUpperLimit;
        }
        protected override void InitName()
        {
            name = "1/3 Octave";
        }
    }

    public class Octave6 : OctaveEntity
    {
        protected override void InitN()
        {
            N = 6;
        }
        /// <summary>
        /// Leaves every nominal value as the base class left it; the same holds for the 1/12 and
        /// 1/24 sets below.
        /// </summary>
        protected override void InitNominal()
        {

        }
        protected override void InitName()
        {
            name = "1/6 Octave";
        }
    }

    public class Octave12 : OctaveEntity
    {
        protected override void InitN()
        {
            N = 12;
        }
        protected override void InitNominal()
        {

        }
        protected override void InitName()
        {
            name = "1/12 Octave";
        }
    }

    public class Octave24 : OctaveEntity
    {
        protected override void InitN()
        {
            N = 24;
        }
        protected override void InitNominal()
        {

        }
        protected override void InitName()
        {
            name = "1/24 Octave";
        }
    }

    public class OctaveFactory
    {
        /// <summary>
        /// Returns null for any scale without a case here, Log included, so callers must check the
        /// result.
        /// </summary>
        public static OctaveEntity CreateOctave(SpectrumScale scale)
        {
            switch (scale)
            {
                case SpectrumScale.Octave:
                    return new Octave1();
                case SpectrumScale.Octave3:
                    return new Octave3();
                case SpectrumScale.Octave6:
                    return new Octave6();
                case SpectrumScale.Octave12:
                    return new Octave12();
                case SpectrumScale.Octave24:
                    return new Octave24();
                default:
                    return null;
            }
        }
    }

    public class Octave
    {
        public SpectrumScale _scale;
        public OctaveEntity _entity;

        /// <summary>
        /// Acts only when the scale differs from the stored one. _scale starts at the enum's zero
        /// value, so a first call with that value creates nothing and _entity stays null.
        /// </summary>
        public void UpdateScale(SpectrumScale sacle)
        {
            if (_scale != sacle)
            {
                _scale = sacle;
                // Switching to Log records the new scale but keeps the previous scale's entity in
                // _entity.
                if (_scale != SpectrumScale.Log)
                {
                    _entity = OctaveFactory.CreateOctave(_scale);
                }
            }
        }
    }
}
