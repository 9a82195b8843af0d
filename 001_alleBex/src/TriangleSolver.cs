using System;

namespace alleBex
{
    /// <summary>
    /// Encapsula operações métricas triangulares do sistema.
    /// </summary>
    internal static class TriangleSolver
    {
        /// <summary>
        /// Calcula a hipotenusa de um triângulo.
        /// </summary>
        /// <param name="leg1">Cateto 1.</param>
        /// <param name="leg2">Cateto 2.</param>
        /// <returns>A hipotenusa.</returns>
        public static double Hypotenuse2(double leg1, double leg2) => Math.Sqrt(leg1 * leg1 + leg2 * leg2);

        /// <summary>
        /// The angle is in radians, as in every method of this class.
        /// </summary>
        public static double OneMinusSine(double angle) => 1 - Math.Sin(angle);

        /// <summary>
        /// Near pi/2 the cosine only approaches zero in floating point, so the result is very large
        /// rather than infinite.
        /// </summary>
        public static double Secant(double angle) => 1 / Math.Cos(angle);

        public static double SafeArcTangent(double baseLength, double height)
        {
            // Base lengths that compare equal to the stored reference within the stored tolerance
            // skip the division and return the fixed stored value instead.
            if (!NumericExtensions.IsAlmostEqual(baseLength, ResourceData.ReadDouble(65116), ResourceData.ReadDouble(65124)))
                return Math.Atan(height / baseLength) + ResourceData.ReadDouble(65132);

            return ResourceData.ReadDouble(65140);
        }

        /// <summary>
        /// Estrutura que represente um triângulo no plano.
        /// </summary>
        public readonly struct RightTriangle
        {
            private readonly double baseLength;
            private readonly double height;
            private readonly double hypotenuse;
            private readonly double mainAngle;

            private RightTriangle(double baseLength, double height, double hypotenuse, double mainAngle)
            {
                this.baseLength = baseLength;
                this.height = height;
                this.hypotenuse = hypotenuse;
                this.mainAngle = mainAngle;
            }

            public double Base => baseLength;
            public double Height => height;
            public double Hypotenuse => hypotenuse;
            public double MainAngle => mainAngle;

            /// <summary>
            /// This is the complementary angle of the right triangle. For example, a main angle of
            /// pi/6 gives pi/3.
            /// </summary>
            public double Versine => (Math.PI / 2) - MainAngle;

            /// <summary>
            /// This is the angle in degrees divided by 180, which equals angle / pi. For example,
            /// pi/6 gives 1/6.
            /// </summary>
            public double SineFraction => MainAngle * (180 / Math.PI) / 180;

            /// <summary>
            /// This is the complementary angle as a fraction of 90 degrees. For example, pi/3 gives
            /// 60/90, about 0.667.
            /// </summary>
            public double VersinePercentage => Versine * (180 / Math.PI) / 90;

            /// <summary>
            /// Cria um triângulo a partir da altura e do ângulo.
            /// </summary>
            public static TriangleSolver.RightTriangle FromHeightAndAngle(double height, double angle)
            {
                // An angle of zero gives a division by zero, so the hypotenuse becomes infinite or
                // NaN.
                var hypotenuse = height / Math.Sin(angle);

                return new TriangleSolver.RightTriangle(hypotenuse * Math.Cos(angle), height, hypotenuse, angle);
            }

            /// <summary>
            /// Cria um triângulo a partir da base e da altura.
            /// </summary>
            public static TriangleSolver.RightTriangle FromBaseAndHeight(double baseLength, double height)
            {
                var hypotenuse = TriangleSolver.Hypotenuse2(baseLength, height);
                // Atan2 stays defined when the base is zero. For example, a height of 3 and a base
                // of 0 give pi/2.
                var angle = Math.Atan2(height, baseLength);

                return new TriangleSolver.RightTriangle(baseLength, height, hypotenuse, angle);
            }

            /// <summary>
            /// Cria um triângulo a partir da hipotenusa e do ângulo.
            /// </summary>
            public static TriangleSolver.RightTriangle FromBaseAndAngle(double hypotenuse, double angle)
            {
                // The first argument is the hypotenuse. For example, 10 and pi/6 give a height of
                // 5 and a base of about 8.66.
                double height = hypotenuse * Math.Sin(angle);

                return new TriangleSolver.RightTriangle(hypotenuse * Math.Cos(angle), height, hypotenuse, angle);
            }
        }
    }
}
