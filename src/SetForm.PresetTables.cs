/*
 * Static Decimal arrays for SetForm's preset mode, one frequency table and one step table per band
 * (VHF or UHF) for each named variant suffix. Each frequency table lists ascending boundaries, and
 * its step table has exactly one entry fewer, so step i can be paired with the span from boundary
 * i to boundary i+1. Being static, each array is shared by every SetForm, and readonly fixes only
 * the reference, so code that reads these tables must not write into their elements. A private
 * enum names the two bands.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace ADMS11
{
    public partial class SetForm : Form
    {
        // プリセットモード Setting
        public static readonly Decimal[] tbl_PstFreqVHF_F3JP = { 144.00000M, 146.00000M };
        /// <summary>
        /// Two boundaries leave one span, so this step table holds a single value, as every
        /// two-boundary table below does.
        /// </summary>
        public static readonly Decimal[] tbl_PstStepFreqVHF_F3JP = { 0.02000M };
        public static readonly Decimal[] tbl_PstFreqUHF_F3JP = { 430.00000M, 440.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_F3JP = { 0.02000M };

        /// <summary>
        /// The F1 tables hold the same values as the F3JP tables above.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqVHF_F1 = { 144.00000M, 146.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_F1 = { 0.02000M };
        public static readonly Decimal[] tbl_PstFreqUHF_F1 = { 430.00000M, 440.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_F1 = { 0.02000M };

        /// <summary>
        /// Ten boundaries and nine steps: entry i of the step table below covers this table's
        /// entries i and i+1, so the two lengths must change together.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqVHF_F3 = { 140.00000M, 142.00000M, 148.00000M, 156.00000M, 157.45000M, 160.60000M, 160.97500M, 161.50000M, 162.90000M, 174.00000M };
        /// <summary>
        /// For example, step index 6 (0.00500) pairs with the span from 160.97500 to 161.50000, a
        /// width of 0.525 that divides into 105 steps.
        /// </summary>
        public static readonly Decimal[] tbl_PstStepFreqVHF_F3 = { 0.01000M, 0.02000M, 0.01000M, 0.02500M, 0.01000M, 0.02500M, 0.00500M, 0.02500M, 0.01000M };
        /// <summary>
        /// Six boundaries give five spans, matching the five entries of the step table below.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqUHF_F3 = { 420.00000M, 430.00000M, 440.00000M, 459.50000M, 464.80000M, 470.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_F3 = { 0.01250M, 0.02000M, 0.01250M, 0.02500M, 0.01250M };

        /// <summary>
        /// The A1US, A1 and H1 tables all hold the same values.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqVHF_A1US = { 144.00000M, 148.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_A1US = { 0.00500M };
        public static readonly Decimal[] tbl_PstFreqUHF_A1US = { 430.00000M, 450.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_A1US = { 0.02500M };

        /// <summary>
        /// The A3US, A3 and H3 tables hold the same values; against F3 the second VHF boundary is
        /// 144 rather than 142, and most steps are 0.01250.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqVHF_A3US = { 140.00000M, 144.00000M, 148.00000M, 156.00000M, 157.45000M, 160.60000M, 160.97500M, 161.50000M, 162.90000M, 174.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_A3US = { 0.01250M, 0.00500M, 0.01250M, 0.02500M, 0.01250M, 0.02500M, 0.01250M, 0.02500M, 0.01250M };
        /// <summary>
        /// Three boundaries and two steps: 420 to 450 at 0.02500 gives 1200 steps, and 450 to 470
        /// at 0.01250 gives 1600.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqUHF_A3US = { 420.00000M, 450.00000M, 470.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_A3US = { 0.02500M, 0.01250M };

        public static readonly Decimal[] tbl_PstFreqVHF_A1 = { 144.00000M, 148.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_A1 = { 0.00500M };
        public static readonly Decimal[] tbl_PstFreqUHF_A1 = { 430.00000M, 450.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_A1 = { 0.02500M };

        public static readonly Decimal[] tbl_PstFreqVHF_A3 = { 140.00000M, 144.00000M, 148.00000M, 156.00000M, 157.45000M, 160.60000M, 160.97500M, 161.50000M, 162.90000M, 174.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_A3 = { 0.01250M, 0.00500M, 0.01250M, 0.02500M, 0.01250M, 0.02500M, 0.01250M, 0.02500M, 0.01250M };
        public static readonly Decimal[] tbl_PstFreqUHF_A3 = { 420.00000M, 450.00000M, 470.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_A3 = { 0.02500M, 0.01250M };

        /// <summary>
        /// The B1, C1 and HAM tables hold the same values.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqVHF_B1 = { 144.00000M, 146.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_B1 = { 0.01250M };
        public static readonly Decimal[] tbl_PstFreqUHF_B1 = { 430.00000M, 440.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_B1 = { 0.02500M };

        /// <summary>
        /// The B3, C3 and D3 tables hold the same values; the VHF range is a single span, so 34
        /// divided by 0.01250 gives 2720 steps.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqVHF_B3 = { 140.00000M, 174.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_B3 = { 0.01250M };
        /// <summary>
        /// Four boundaries pair with the three UHF steps below, and the middle span, 430 to 440,
        /// uses the wider 0.02500 step.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqUHF_B3 = { 420.00000M, 430.00000M, 440.00000M, 470.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_B3 = { 0.01250M, 0.02500M, 0.01250M };

        public static readonly Decimal[] tbl_PstFreqVHF_C1 = { 144.00000M, 146.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_C1 = { 0.01250M };
        public static readonly Decimal[] tbl_PstFreqUHF_C1 = { 430.00000M, 440.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_C1 = { 0.02500M };

        public static readonly Decimal[] tbl_PstFreqVHF_C3 = { 140.00000M, 174.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_C3 = { 0.01250M };
        public static readonly Decimal[] tbl_PstFreqUHF_C3 = { 420.00000M, 430.00000M, 440.00000M, 470.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_C3 = { 0.01250M, 0.02500M, 0.01250M };

        public static readonly Decimal[] tbl_PstFreqVHF_D1 = { 144.00000M, 146.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_D1 = { 0.01250M };
        /// <summary>
        /// D1 differs from B1 and C1 only here: the UHF span runs from 432 to 448, a width of 16
        /// that gives 640 steps at 0.02500.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqUHF_D1 = { 432.00000M, 448.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_D1 = { 0.02500M };

        public static readonly Decimal[] tbl_PstFreqVHF_D3 = { 140.00000M, 174.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_D3 = { 0.01250M };
        public static readonly Decimal[] tbl_PstFreqUHF_D3 = { 420.00000M, 430.00000M, 440.00000M, 470.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_D3 = { 0.01250M, 0.02500M, 0.01250M };

        public static readonly Decimal[] tbl_PstFreqVHF_H1 = { 144.00000M, 148.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_H1 = { 0.00500M };
        public static readonly Decimal[] tbl_PstFreqUHF_H1 = { 430.00000M, 450.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_H1 = { 0.02500M };

        public static readonly Decimal[] tbl_PstFreqVHF_H3 = { 140.00000M, 144.00000M, 148.00000M, 156.00000M, 157.45000M, 160.60000M, 160.97500M, 161.50000M, 162.90000M, 174.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_H3 = { 0.01250M, 0.00500M, 0.01250M, 0.02500M, 0.01250M, 0.02500M, 0.01250M, 0.02500M, 0.01250M };
        public static readonly Decimal[] tbl_PstFreqUHF_H3 = { 420.00000M, 450.00000M, 470.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_H3 = { 0.02500M, 0.01250M };

        /// <summary>
        /// FREE matches the F3 tables except for the lowest VHF boundary, which is 137 instead of
        /// 140, so its first span is 5 wide instead of 2.
        /// </summary>
        public static readonly Decimal[] tbl_PstFreqVHF_FREE = { 137.00000M, 142.00000M, 148.00000M, 156.00000M, 157.45000M, 160.60000M, 160.97500M, 161.50000M, 162.90000M, 174.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_FREE = { 0.01000M, 0.02000M, 0.01000M, 0.02500M, 0.01000M, 0.02500M, 0.00500M, 0.02500M, 0.01000M };
        public static readonly Decimal[] tbl_PstFreqUHF_FREE = { 420.00000M, 430.00000M, 440.00000M, 459.50000M, 464.80000M, 470.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_FREE = { 0.01250M, 0.02000M, 0.01250M, 0.02500M, 0.01250M };

        public static readonly Decimal[] tbl_PstFreqVHF_HAM = { 144.00000M, 146.00000M };
        public static readonly Decimal[] tbl_PstStepFreqVHF_HAM = { 0.01250M };
        public static readonly Decimal[] tbl_PstFreqUHF_HAM = { 430.00000M, 440.00000M };
        public static readonly Decimal[] tbl_PstStepFreqUHF_HAM = { 0.02500M };

        /// <summary>
        /// presetUHF takes the implicit value 1 after presetVHF's explicit 0; being private, the
        /// enum can be used only by code inside SetForm.
        /// </summary>
        private enum ePresetBand
        {
            presetVHF = 0,
            presetUHF
        }
    }
}
