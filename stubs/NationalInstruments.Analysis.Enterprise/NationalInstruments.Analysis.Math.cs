// Stand-in for the National Instruments Measurement Studio analysis library
// (NationalInstruments.Analysis.Math), which no registry serves: least-squares line and polynomial fits
// and the mean and standard deviation, computed by MathNet.Numerics.
using MathNet.Numerics;
using MathNet.Numerics.LinearRegression;
using MathNet.Numerics.Statistics;

namespace NationalInstruments.Analysis.Math
{
    public enum FitMethod { LeastSquare, LeastSquares = LeastSquare }
    public enum PolynomialFitAlgorithm { Householder, Svd }

    public static class CurveFit
    {
        // Returns the fitted line's value at each x.
        public static double[] LinearFit(double[] xValues, double[] yValues, FitMethod method) =>
            LinearFit(xValues, yValues, method, out _, out _, out _);

        // residue is the mean squared error of the fit.
        public static double[] LinearFit(double[] xValues, double[] yValues, FitMethod method, out double slope, out double intercept, out double residue)
        {
            var (a, b) = Fit.Line(xValues, yValues);
            slope = b;
            intercept = a;
            return Evaluate(xValues, yValues, new[] { a, b }, out residue);
        }

        public static double[] PolynomialFit(double[] xValues, double[] yValues, int order, PolynomialFitAlgorithm algorithm) =>
            PolynomialFit(xValues, yValues, order, algorithm, out _, out _);

        // coefficients[k] multiplies x^k.
        public static double[] PolynomialFit(double[] xValues, double[] yValues, int order, PolynomialFitAlgorithm algorithm, out double[] coefficients, out double residue)
        {
            coefficients = Fit.Polynomial(xValues, yValues, order,
                algorithm == PolynomialFitAlgorithm.Svd ? DirectRegressionMethod.Svd : DirectRegressionMethod.QR);
            return Evaluate(xValues, yValues, coefficients, out residue);
        }

        static double[] Evaluate(double[] x, double[] y, double[] coefficients, out double residue)
        {
            var fitted = new double[x.Length];
            double sum = 0;
            for (int i = 0; i < x.Length; i++)
            {
                fitted[i] = Polynomial.Evaluate(x[i], coefficients);
                sum += (y[i] - fitted[i]) * (y[i] - fitted[i]);
            }
            residue = x.Length > 0 ? sum / x.Length : 0;
            return fitted;
        }
    }

    public static class Statistics
    {
        public static double Mean(double[] values) => ArrayStatistics.Mean(values);

        // The population standard deviation (divides by n).
        public static double StandardDeviation(double[] values) => ArrayStatistics.PopulationStandardDeviation(values);
    }
}
