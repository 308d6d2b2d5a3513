/*
 * Solves a steady-state thermal resistance network for a glazing of NumPanes panes to get its U
 * value, g fraction, convection factor and node temperatures. Callers assign the four coefficient
 * arrays and then read any output property. Each output getter runs CalculateOutputProperties,
 * which validates the arrays, builds the node balance matrix and solves it twice: once without sun
 * and once with absorbed solar heat. Results are cached behind _isSolved, which every input setter
 * clears. The g-fraction solve reads UValue, so the U-value solve must run first.
 */
using System;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using Matrix = MathNet.Numerics.LinearAlgebra.Matrix<double>;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;

namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    public class Network
    {
        /// <summary>
        /// Fixed boundary conditions for the two solves. The network is linear, so U and g do not
        /// depend on these magnitudes. UValue, however, divides by Tinside alone and so relies on
        /// Toutside being 0.
        /// </summary>
        private const double Toutside = 0.0;
        private const double Tinside = 20.0;
        private const double Qsolar = 500.0;

        /// <summary>
        /// True once both solves have succeeded for the current inputs. Only assigning a new array
        /// clears it, so changing elements of an array already assigned leaves earlier results in
        /// place.
        /// </summary>
        private bool _isSolved;

        private int _numPanes;

        private double _transmissionFraction;
        private double[] _convectionCoefficients;
        private double[] _radiationCoefficients;
        private double[] _airExchangeCoefficients;
        private double[] _absorptionCoefficients;

        private double _uValue;
        private double _gFraction;
        private double _convectionFactor;
        private double[] _temperaturesUValue;
        private double[] _temperaturesGFraction;

        public Network(int numPanes, double transmissionFraction)
        {
            if (numPanes <= 0)
            {
                throw new DomainModelException("Number of panes of a transparent construction must be positive", this);
            }
            if (transmissionFraction < 0.0 || transmissionFraction > 1.0)
            {
                throw new DomainModelException("Transmission fraction of a transparent construction must be minimally 0.0 and maximally 1.0", this);
            }
            NumPanes = numPanes;
            TransmissionFraction = transmissionFraction;
            _isSolved = false;
        }

        public int NumPanes
        {
            get { return _numPanes; }
            private set
            {
                _numPanes = value;
                _isSolved = false;
            }
        }

        public double TransmissionFraction
        {
            get { return _transmissionFraction; }
            private set
            {
                _transmissionFraction = value;
                _isSolved = false;
            }
        }

        /// <summary>
        /// Indexed 0 to 2*NumPanes, where entry n joins node n-1 to node n. Entry 1 is the outer
        /// surface and the last entry is the inner surface; entry 0 is neither validated nor read.
        /// </summary>
        public double[] ConvectionCoefficients
        {
            get { return _convectionCoefficients; }
            set
            {
                _convectionCoefficients = value;
                _isSolved = false;
            }
        }
        /// <summary>
        /// Working copies with the surface radiation merged in, so the arrays the caller assigned
        /// stay unchanged.
        /// </summary>
        private double[] ConvectionCoefficients2 { get; set; }

        /// <summary>
        /// Same length as the convection array. Entries 0 and 2*NumPanes are the outer and inner
        /// surface exchange and are folded into convection. Other even entries link neighbouring
        /// panes, and odd entries link a pane with the node two places further on.
        /// </summary>
        public double[] RadiationCoefficients
        {
            get { return _radiationCoefficients; }
            set
            {
                _radiationCoefficients = value;
                _isSolved = false;
            }
        }
        private double[] RadiationCoefficients2 { get; set; }

        /// <summary>
        /// Entry k couples node 2k-2 with node 2k, so entry 1 ties the first cavity to the outside
        /// and entry NumPanes ties the last cavity to the inside. With one pane there is no cavity,
        /// and entry 1 couples outside and inside air only in the output step.
        /// </summary>
        public double[] AirExchangeCoefficients
        {
            get { return _airExchangeCoefficients; }
            set
            {
                _airExchangeCoefficients = value;
                _isSolved = false;
            }
        }

        /// <summary>
        /// Entry n is the fraction of Qsolar injected at node n, for n from 1 to NumNodes. Together
        /// with the transmission fraction, the sum may not exceed 1.
        /// </summary>
        public double[] AbsorptionCoefficients
        {
            get { return _absorptionCoefficients; }
            set
            {
                _absorptionCoefficients = value;
                _isSolved = false;
            }
        }
        /// <summary>
        /// Convective share of the raw inner surface coefficient, used to separate the convective
        /// part of the indoor heat flow.
        /// </summary>
        private double ConvectiveToTotalRatioInside { get; set; }

        /// <summary>
        /// Rows and columns are node indices: 0 is outside, odd nodes are panes, even nodes are
        /// cavities, and NumNodes+1 is inside. Column NumNodes+2 carries absorption, and row 0
        /// stays zero and is dropped.
        /// </summary>
        private double[,] CoeffMatrix { get; set; }
        /// <summary>
        /// Lhs holds the balance equations of the interior nodes. The right-hand sides carry the
        /// known boundary temperatures, and RhsGFactor also carries the absorbed solar heat.
        /// </summary>
        private Matrix Lhs { get; set; }
        private Matrix RhsUValue { get; set; }
        private Matrix RhsGFactor { get; set; }

        public double UValue
        {
            get
            {
                CalculateOutputProperties();
                return _uValue;
            }
            private set
            {
                _uValue = value;
            }
        }

        public double GFraction
        {
            get
            {
                CalculateOutputProperties();
                return _gFraction;
            }
            private set
            {
                _gFraction = value;
            }
        }

        public double ConvectionFactor
        {
            get
            {
                CalculateOutputProperties();
                return _convectionFactor;
            }
            private set
            {
                _convectionFactor = value;
            }
        }
        private double QConvectiveUValue { get; set; }

        public double[] TemperaturesUValue
        {
            get
            {
                CalculateOutputProperties();
                return _temperaturesUValue;
            }
            private set
            {
                _temperaturesUValue = value;
            }
        }

        public double[] TemperaturesGFraction
        {
            get
            {
                CalculateOutputProperties();
                return _temperaturesGFraction;
            }
            private set
            {
                _temperaturesGFraction = value;
            }
        }

        /// <summary>
        /// Panes plus the cavities between them; for example, 3 panes give 5 nodes.
        /// </summary>
        public int NumNodes
        {
            get
            {
                return 2 * NumPanes - 1;
            }
        }

        /// <summary>
        /// If any step throws, _isSolved stays false, so the next read tries again.
        /// </summary>
        public void CalculateOutputProperties()
        {
            if (!_isSolved)
            {
                CheckInputArrays();
                DetermineNetworkMatrix();
                SolveNetworkMatrix();
                _isSolved = true;
            }
        }

        /// <summary>
        /// Checks lengths against NumPanes and the energy limit before any index is used. Only
        /// convection entries from index 1 must be positive; radiation and air-exchange signs are
        /// not checked.
        /// </summary>
        private void CheckInputArrays()
        {
            if (ConvectionCoefficients == null || ConvectionCoefficients.Length != 2 * NumPanes + 1
                    || ConvectionCoefficients.Skip(1).Any(cf => { return cf <= 0; }))
            {
                throw new DomainModelException("Incorrect convection coefficients in the resistance network of the transparent construction", this);
            }
            if (RadiationCoefficients == null || RadiationCoefficients.Length != 2 * NumPanes + 1)
            {
                throw new DomainModelException("Incorrect radiation coefficients in the resistance network of the transparent construction", this);
            }
            if (AirExchangeCoefficients == null || AirExchangeCoefficients.Length != NumPanes + 1)
            {
                throw new DomainModelException("Incorrect air-exchange coefficients in the resistance network of the transparent construction", this);
            }
            if (AbsorptionCoefficients == null || AbsorptionCoefficients.Length != 2 * NumPanes)
            {
                throw new DomainModelException("Incorrect absorption coefficients in the resistance network of the transparent construction", this);
            }
            if (TransmissionFraction + AbsorptionCoefficients.Sum() > 1.0)
            {
                throw new DomainModelException("Sum of transmission and absorption in the resistance network of the transparent construction > 1.0", this);
            }
        }

        private void DetermineNetworkMatrix()
        {
            // Uses the raw inner coefficients, before the merge below changes the working copies.
            ConvectiveToTotalRatioInside = ConvectionCoefficients[2 * NumPanes]
                    / (ConvectionCoefficients[2 * NumPanes] +
                            RadiationCoefficients[2 * NumPanes]);

            ConvectionCoefficients2 = (double[])ConvectionCoefficients.Clone();
            RadiationCoefficients2 = (double[])RadiationCoefficients.Clone();
            // At each surface, radiation and convection lead to the same boundary node, so they
            // act as one conductance.
            ConvectionCoefficients2[1] = ConvectionCoefficients[1] + RadiationCoefficients[0];
            RadiationCoefficients2[0] = 0.0;
            ConvectionCoefficients2[2 * NumPanes] = ConvectionCoefficients[2 * NumPanes] + RadiationCoefficients[2 * NumPanes];
            RadiationCoefficients2[2 * NumPanes] = 0.0;

            CoeffMatrix = new double[NumNodes + 1, NumNodes + 3];

            // Every node is linked to its immediate neighbours by the convection entry between
            // them.
            for (int n = 1; n <= NumNodes; n++)
            {
                CoeffMatrix[n, n - 1] += -ConvectionCoefficients2[n];
                CoeffMatrix[n, n + 1] += -ConvectionCoefficients2[n + 1];
            }

            // Each cavity air node 2m also exchanges air with the air nodes on either side; at the
            // ends these are node 0 and the inside node.
            for (int m = 1; m <= NumPanes - 1; m++)
            {
                CoeffMatrix[2 * m, 2 * m - 2] += -AirExchangeCoefficients[m];
                CoeffMatrix[2 * m, 2 * m + 2] += -AirExchangeCoefficients[m + 1];
            }

            // Radiation between neighbouring panes; pane n sits at node 2n-1.
            for (int n = 1; n <= NumPanes; n++)
            {
                if (n > 1)
                {
                    CoeffMatrix[2 * n - 1, 2 * n - 3] += -RadiationCoefficients2[2 * n - 2];
                }
                if (n < NumPanes)
                {
                    CoeffMatrix[2 * n - 1, 2 * n + 1] += -RadiationCoefficients2[2 * n];
                }
            }

            // Odd entries link pane n with panes n-2 and n+2, with pane 2 linked to node 0 and
            // pane NumPanes-1 linked to the inside node. Both ends of a link use the same entry,
            // so the matrix stays symmetric.
            for (int n = 1; n <= NumPanes; n++)
            {
                if (n == 2)
                {
                    CoeffMatrix[2 * n - 1, 0] += -RadiationCoefficients2[2 * n - 3];
                }
                else if (n > 2)
                {
                    CoeffMatrix[2 * n - 1, 2 * n - 5] += -RadiationCoefficients2[2 * n - 3];
                }
                if (n < NumPanes - 1)
                {
                    CoeffMatrix[2 * n - 1, 2 * n + 3] += -RadiationCoefficients2[2 * n + 1];
                }
                else if (n == NumPanes - 1)
                {
                    CoeffMatrix[2 * n - 1, 2 * NumPanes] += -RadiationCoefficients2[2 * n + 1];
                }
            }

            // Absorption goes in its own column so that the diagonal sum below skips it.
            for (int n = 1; n <= NumNodes; n++)
            {
                CoeffMatrix[n, NumNodes + 2] += AbsorptionCoefficients[n];
            }

            // Each diagonal becomes the sum of all conductances at that node, so each row states
            // the node's heat balance.
            for (int m = 1; m <= NumNodes; m++)
            {
                for (int n = 0; n <= NumNodes + 1; n++)
                {
                    if (m != n)
                    {
                        CoeffMatrix[m, m] += -CoeffMatrix[m, n];
                    }
                }
            }

            var matrix = Matrix.Build.DenseOfArray(CoeffMatrix);
            // Dropping row 0 and the boundary columns leaves a square system over nodes
            // 1..NumNodes.
            Lhs = matrix.SubMatrix(1, NumNodes, 1, NumNodes);
            // Off-diagonal entries are negative conductances, so multiplying by minus the boundary
            // temperature gives +h*T on the right side.
            RhsUValue = matrix.SubMatrix(1, NumNodes, 0, 1) * -Toutside
                    + matrix.SubMatrix(1, NumNodes, NumNodes + 1, 1) * -Tinside;
            RhsGFactor = RhsUValue
                    + matrix.SubMatrix(1, NumNodes, NumNodes + 2, 1) * Qsolar;
        }

        private void SolveNetworkMatrix()
        {
            SolveNetworkMatrixUValue();
            SolveNetworkMatrixGFactor();
        }

        private void SolveNetworkMatrixUValue()
        {
            // Raising the flag stops property reads inside from re-entering
            // CalculateOutputProperties. The finally block restores it, so only
            // CalculateOutputProperties sets it for good.
            var originalSolvedState = _isSolved;
            _isSolved = true;
            try
            {
                var xUValue = Lhs.Solve(RhsUValue);
                // Heat flow from the room to the innermost pane through the merged inner
                // coefficient.
                var QconvTotalIn = ConvectionCoefficients2[2 * NumPanes] * (Tinside - xUValue[NumNodes - 1, 0]);
                // With one pane, air exchange runs straight between outside and inside; otherwise
                // it uses the last cavity node.
                var TairIn = (NumPanes == 1) ? Toutside : xUValue[NumNodes - 2, 0];
                var QexchIn = AirExchangeCoefficients[NumPanes] * (Tinside - TairIn);
                // The temperature difference equals Tinside, so this gives U. Example: one pane
                // with a merged outer coefficient of 25, inner of 8 and no air exchange sits at
                // 160/33 = 4.85; the flow is 121.2 and U = 6.06.
                UValue = (QconvTotalIn + QexchIn) / Tinside;
                // Convective part of the surface flow plus air exchange, kept as the no-sun
                // baseline for ConvectionFactor.
                QConvectiveUValue = ConvectiveToTotalRatioInside * QconvTotalIn + QexchIn;
                // The solved node temperatures are placed between the outside and inside boundary
                // temperatures.
                TemperaturesUValue = new double[NumNodes + 2];
                TemperaturesUValue[0] = Toutside;
                for (int i = 0; i < NumNodes; i++)
                {
                    TemperaturesUValue[i + 1] = xUValue[i, 0];
                }
                TemperaturesUValue[NumNodes + 1] = Tinside;
            }
            catch (InvalidOperationException ex)
            {
                throw new DomainModelException("U value of the transparent system cannot be determined from resistance network", ex, this);
            }
            finally
            {
                _isSolved = originalSolvedState;
            }
        }

        private void SolveNetworkMatrixGFactor()
        {
            var originalSolvedState = _isSolved;
            _isSolved = true;
            try
            {
                // Same system as the U-value solve, with the absorbed solar heat added to the
                // right side.
                var xGFactor = Lhs.Solve(RhsGFactor);
                var QconvTotalIn = ConvectionCoefficients2[2 * NumPanes] * (Tinside - xGFactor[NumNodes - 1, 0]);
                var TairIn = (NumPanes == 1) ? Toutside : xGFactor[NumNodes - 2, 0];
                var QexchIn = AirExchangeCoefficients[NumPanes] * (Tinside - TairIn);
                var Qsun = TransmissionFraction * Qsolar;
                // The fall in heat leaving the room, compared with the no-sun case, is absorbed
                // heat reaching inside; UValue is read through its getter, which the raised flag
                // keeps from solving again. Example: the pane above with absorption 0.1 takes 50
                // W, rises to 6.36 and the flow drops to 109.1, so g = TransmissionFraction +
                // 12.1/500.
                GFraction = (Qsun - (QconvTotalIn + QexchIn - UValue * Tinside))
                        / Qsolar;
                var QconvTotal = ConvectiveToTotalRatioInside * QconvTotalIn + QexchIn;
                var QconvDiff = QconvTotal - QConvectiveUValue;
                // Convective share of the solar gain reaching the room, relative to g. The minus
                // sign turns the drop in outward flow into a positive gain.
                ConvectionFactor = -(QconvDiff / Qsolar) / GFraction;
                TemperaturesGFraction = new double[NumNodes + 2];
                TemperaturesGFraction[0] = Toutside;
                for (int i = 0; i < NumNodes; i++)
                {
                    TemperaturesGFraction[i + 1] = xGFactor[i, 0];
                }
                TemperaturesGFraction[NumNodes + 1] = Tinside;
            }
            catch (InvalidOperationException ex)
            {
                throw new DomainModelException("g fraction of the transparent system cannot be determined from resistance network", ex, this);
            }
            finally
            {
                _isSolved = originalSolvedState;
            }
        }


        public override string ToString()
        {
            // Falls back to the inputs alone when the network cannot be solved with the current
            // coefficients.
            try
            {
                return $"n: {NumPanes:0.00}; D: {TransmissionFraction:0.00}; U: {UValue:0.00} W/m2K; g: {GFraction:0.00}; CF: {ConvectionFactor:0.000}.";
            }
            catch (DomainModelException)
            {
                return $"n: {NumPanes:0.00}; D: {TransmissionFraction:0.00}.";
            }
        }
    }
}
