/*
 * Keeps the range constants as private static fields shared by every form instance, beside two
 * separate conversions: a selection handler that splits a signed curve step label into a magnitude
 * and a sign flag, and a byte lookup that shifts controller values down by three. The two
 * conversions don't call each other or read the range fields; the handler only writes lblVBFC and
 * lblVBF_SIGN, and the lookup only returns its result.
 */
using System;
using System.Windows.Forms;

namespace SelnoMex
{
    public partial class FormR1 : Form
    {
        /// <summary>
        /// DEF_TP holds 3, which lies inside the TPMIN 1 to TPMAX 7 range defined below.
        /// </summary>
        private static byte DEF_TP = 3;	// TP Previous type
        /// <summary>
        /// Each minimum pairs with the same-named MAX constant further down, for example DBMIN 1
        /// with DBMAX 100, and several ranges start at 1 rather than 0.
        /// </summary>
        private static int DBMIN = 1, TAMIN = 0, NWMIN = 0, RSMIN = 0, BSMIN = 0, VCMIN = 1, TPMIN = 1, MTMIN = 1, PCMIN = 0, CLMIN = 1, THMIN = 1,BSTMIN = 0;
        private static int TBMIN = 0, TDMIN = 0, TMMIN = 0, TPROMIN = 1, TMINMIN = 0, BMINMIN = 0;

        /// <summary>
        /// A second lower bound for NW, 8, kept beside NWMIN 0; both pair with NWMAX 100.
        /// </summary>
        private static int NEW_NWMIN = 8;

        /// <summary>
        /// BF spans 750 to 12000 and TF 2000 to 12000, so their values cannot fit in a single byte,
        /// unlike most other ranges here.
        /// </summary>
        private static int ABMIN = 0, BDMIN = 0, BFMIN = 750, TFMIN = 2000;
        private static int RDMIN = 0;
        /// <summary>
        /// VBFC starts at 0 while VBFS starts at 1; the curve selection handler only ever writes
        /// magnitudes 0 to 15 into lblVBFC, inside VBFCMIN to VBFCMAX.
        /// </summary>
        private static int CELLMIN = 1, MPIMIN = 1,  VBFSMIN = 1, VBFCMIN = 0;



        // Limits (RS)
        private static int DBMAX = 100, TAMAX = 30, NWMAX = 100, RSMAX = 100, BSMAX = 100, VCMAX = 4;
        private static int VCMAX_RX8 = 7;	// RX-8 G2 Spec
        private static int VCMAX_RSSPEC = 3;	// RS Spec
        private static int TPMAX = 7, MTMAX = 6, PCMAX = 100, CLMAX = 10, THMAX = 7;
        /// <summary>
        /// TMIN has two upper bounds, 30 in general and 20 in the RX8G2 variant; BMINMAX matches
        /// the general TMIN bound at 30.
        /// </summary>
        private static int BSTMAX = 55, TBMAX = 50, TDMAX = 1, TMMAX = 100, TPROMAX = 7, TMINMAX = 30, TMINMAX_RX8G2 = 20, BMINMAX = 30;
        
        private static int ABMAX = 6, BDMAX = 195, BFMAX = 12000, TFMAX = 12000;
        private static int RDMAX = 2;
        /// <summary>
        /// Cell count maxima differ by controller variant, 3 for RSX and RSG2 and 6 for RX8G2,
        /// while CELLMIN 1 is shared by all of them.
        /// </summary>
        private static int CELLMAXRSX = 3, CELLMAXRSG2 = 3, CELLMAXRX8G2 = 6, MPIMAX = 10;
		private static int VBFSMAX = 10, VBFCMAX = 32;

        /// <summary>
        /// Each branch compares SelectedItem with one step label, 0 to 15 or -0 to -15, storing the
        /// digits in lblVBFC and the sign in lblVBF_SIGN, 0 for no minus and 1 for a leading minus.
        /// For example, -7 gives lblVBFC 7 and lblVBF_SIGN 1, while 7 gives 7 and 0.
        /// </summary>
        private void comboBoxBrakeFrequencyCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxBrakeFrequencyCurve.SelectedItem == "0")
            {
                lblVBFC = 0;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "1")
            {
                lblVBFC = 1;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "2")
            {
                lblVBFC = 2;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "3")
            {
                lblVBFC = 3;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "4")
            {
                lblVBFC = 4;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "5")
            {
                lblVBFC = 5;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "6")
            {
                lblVBFC = 6;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "7")
            {
                lblVBFC = 7;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "8")
            {
                lblVBFC = 8;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "9")
            {
                lblVBFC = 9;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "10")
            {
                lblVBFC = 10;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "11")
            {
                lblVBFC = 11;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "12")
            {
                lblVBFC = 12;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "13")
            {
                lblVBFC = 13;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "14")
            {
                lblVBFC = 14;
                lblVBF_SIGN = 0;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "15")
            {
                lblVBFC = 15;
                lblVBF_SIGN = 0;
            }


            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-0")
            {
                // -0 keeps magnitude 0 but sets the sign flag, so it stays a different pair from 0
                // even though the step is the same.
                lblVBFC = 0;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-1")
            {
                lblVBFC = 1;
                lblVBF_SIGN = 1;
            }


            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-2")
            {
                lblVBFC = 2;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-3")
            {
                lblVBFC = 3;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-4")
            {
                lblVBFC = 4;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-5")
            {
                lblVBFC = 5;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-6")
            {
                lblVBFC = 6;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-7")
            {
                lblVBFC = 7;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-8")
            {
                lblVBFC = 8;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-9")
            {
                lblVBFC = 9;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-10")
            {
                lblVBFC = 10;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-11")
            {
                lblVBFC = 11;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-12")
            {
                lblVBFC = 12;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-13")
            {
                lblVBFC = 13;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-14")
            {
                lblVBFC = 14;
                lblVBF_SIGN = 1;
            }

            else if (comboBoxBrakeFrequencyCurve.SelectedItem == "-15")
            {
                lblVBFC = 15;
                lblVBF_SIGN = 1;
            }

            else
            {
                // Anything matching none of the labels, including no selection at all, falls back
                // to magnitude 0 with sign 0, the same pair that 0 produces.
                lblVBFC = 0;
                lblVBF_SIGN = 0;
            }

        }

        /// <summary>
        /// Turns a raw byte into a curve step: bytes 3 to 10 give val minus 3, so 3 gives 0 and 10
        /// gives 7; bytes 0, 1 and anything above 10 give -99, and byte 2 alone gives -98.
        /// </summary>
        private int lookupEscValueForVariableBrakeCurve(byte val)
        {
            // Only a starting value: every branch below assigns result again before it is
            // returned.
            int result = -99;
            // The chain of <= tests relies on order, since each earlier branch has already taken
            // every smaller value; for val 6 the tests for 1 to 5 fail and the test for 6 yields
            // 3.
            if (val <= 1)
            {
                result = -99;
            }
            else if (val <= 2)
            {
                result = -98;
            }
            else if (val <= 3)
            {
                result = 0;
            }
            else if (val <= 4)
            {
                result = 1;
            }
            else if (val <= 5)
            {
                result = 2;
            }
            else if (val <= 6)
            {
                result = 3;
            }
            else if (val <= 7)
            {
                result = 4;
            }
            else if (val <= 8)
            {
                result = 5;
            }
            else if (val <= 9)
            {
                result = 6;
            }
            else if (val <= 10)
            {
                result = 7;
            }
            else
            {
                // Bytes 11 to 255 share the -99 result with bytes 0 and 1, so the caller cannot
                // tell which end was out of range.
                result = -99;
            }
            return result;
        }        
    }
}
