namespace DrareMex
{
    /// <summary>
    /// Bounded arithmetic for the scoring engines.
    /// </summary>
    public static class MathUtil
    {
        public static double Clamp(double value, double min, double max)
        {
            return Mathx.Clamp(value, min, max);
        }

        /// <summary>
        /// a / b, or fallback when b is zero or not a number.
        /// </summary>
        public static double SafeDiv(double a, double b, double fallback)
        {
            if (b == 0 || double.IsNaN(b)) return fallback;
            return a / b;
        }
    }
}
