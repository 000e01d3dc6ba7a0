using System;
using System.Windows.Forms; 

using static System.Math;

namespace Desktop_Calculator
{
    class Calculations
    {
        // Calculates the de-rated yield strength of material at temperatures > reference temperature
        public double CalcDerateYield(double Temperature, double RefTemp, double RefYield, double PercentDerate)
        {
            // Linear derate per 100 degrees above RefTemp, e.g. 80 ksi at 300 against 200 with
            // 0.05 gives 76. Temperatures below RefTemp raise the yield.
            return RefYield * (1 - ((Temperature - RefTemp) / 100) * PercentDerate);
        }

        // Calculates the minimum internal yield pressure
        public double CalcMIYP(double DeratedYieldStrength, double WallThicknessRatio)
        {
            // The 1000 factor scales the ksi input to psi.
            return 1.75 * (DeratedYieldStrength / WallThicknessRatio) * 1000;
        }

        // Calculates the pipe body yield strength
        public double CalcPBYS(double DeratedYieldStrength, double Area)
        {
            return DeratedYieldStrength * Area * 1000;
        }        

        // Calculates the pipe body collapse pressure
        public double CalcCollapse(double OD, double ID, double AxialLoad, double DeratedYS_psi, double OD_WT_ratio)
        {
            // Axial stress is load over the pipe wall's cross-section, using 3.14 for pi; OD equal
            // to ID divides by zero.
            var P_axial = AxialLoad / (3.14 * ((Pow(OD, 2) - Pow(ID, 2)) / 4));                // Axial load
            // Axial tension shrinks the usable yield to that of the axial-stress equivalent grade;
            // it reaches zero when P_axial equals DeratedYS_psi, and the square root itself goes
            // NaN only once P_axial/DeratedYS_psi passes about 1.15.
            var Sy_adj = (Sqrt(1 - 0.75 * Pow(P_axial / DeratedYS_psi, 2)) - 0.5 * (P_axial / DeratedYS_psi)) * DeratedYS_psi;       // Adjusted yield strength
            
            var A = 2.8762 + 1.0679 * Pow(10, -6) * Sy_adj + 2.1310 * Pow(10, -11) * Pow(Sy_adj, 2) - 5.3132 * Pow(10, -17) * Pow(Sy_adj, 3);
            var B = 0.026233 + 5.0609 * Pow(10, -7) * Sy_adj;
            var C = -465.93 + 0.030867 * Sy_adj - 1.0483 * Pow(10, -8) * Pow(Sy_adj, 2) + 3.6989 * Pow(10, -14) * Pow(Sy_adj, 3);

            double F;
            F = (46950000 * Pow(3 * (B / A) / (2 + B / A), 3)) / ((Sy_adj * (3 * (B / A) / (2 + B / A) - B / A)) * Pow((1 - (3 * (B / A) / (2 + B / A))), 2));

            var G = F * (B / A);
            var D1 = Sqrt(Pow(A - 2, 2) + 8 * (B + C / Sy_adj)) + (A - 2);
            var D2 = 2 * (B + C / Sy_adj);

            var D = D1 / D2;
            var E1 = Sy_adj * (A - F);
            var E2 = C + Sy_adj * (B - G);
            var E = E1 / E2;

            var yps = (2 + B / A) / (3 * B / A);
            var P1 = 2 * Sy_adj * ((OD_WT_ratio - 1) / (Pow((OD_WT_ratio), 2)));
            var P2 = Sy_adj * ((A / OD_WT_ratio) - B) - C;
            var P3 = Sy_adj * ((F / OD_WT_ratio) - G);
            var P4 = 46950000 / (OD_WT_ratio * Pow((OD_WT_ratio - 1), 2));

            // Regime is picked by OD/t: below D gives yield collapse (P1), D to E plastic (P2), E
            // to yps transition (P3), yps and up elastic (P4). A NaN ratio or boundary fails every
            // test and returns 0.
            if (OD_WT_ratio < D)
            { return P1; }
            else if (OD_WT_ratio >= D && OD_WT_ratio < E)
            { return P2; }
            else if (OD_WT_ratio >= E && OD_WT_ratio < yps)
            { return P3; }
            else if (OD_WT_ratio >= yps)
            { return P4; }
            else
            { return 0; }
        }

         
    }     
}
