/*
 * A complex number as a mutable value type, so arrays of it need no construction and Real and
 * Imaginary can be set in place. Phase is in radians. A double converts implicitly to a number
 * with zero imaginary part, which lets the arithmetic mix in plain scalars.
 */
using System;

namespace FFTW
{
    public struct Complex
    {
        public static readonly Complex Zero = new Complex( 0, 0 );

        public double Real { get; set; }
        public double Imaginary { get; set; }

        public Complex( double real, double imaginary )
        {
            Real = real;
            Imaginary = imaginary;
        }

        public double Magnitude
        {
            get { return Math.Sqrt( Real * Real + Imaginary * Imaginary ); }
        }

        public double Phase
        {
            get { return Math.Atan2( Imaginary, Real ); }
        }

        public static implicit operator Complex( double value )
        {
            return new Complex( value, 0 );
        }

        public static Complex operator +( Complex a, Complex b )
        {
            return new Complex( a.Real + b.Real, a.Imaginary + b.Imaginary );
        }

        public static Complex operator -( Complex a, Complex b )
        {
            return new Complex( a.Real - b.Real, a.Imaginary - b.Imaginary );
        }

        public static Complex operator *( Complex a, Complex b )
        {
            return new Complex( a.Real * b.Real - a.Imaginary * b.Imaginary, a.Real * b.Imaginary + a.Imaginary * b.Real );
        }

        /// <summary>
        /// (a + bi) / (c + di) = ((ac + bd) + (bc - ad)i) / (c² + d²), e.g. (1 + 2i) / (3 + 4i) = 0.44 + 0.08i.
        /// </summary>
        public static Complex operator /( Complex a, Complex b )
        {
            double d = b.Real * b.Real + b.Imaginary * b.Imaginary;
            return new Complex( ( a.Real * b.Real + a.Imaginary * b.Imaginary ) / d, ( a.Imaginary * b.Real - a.Real * b.Imaginary ) / d );
        }
    }
}
